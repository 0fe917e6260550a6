/*
 * JSON shape of a survey reply: the survey id plus question and answer pairs. SurveyResponses
 * starts as an empty list, so a reply without that field still gives a usable list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Identity.Product.Services.Impl.ServerAccess.Profile
{
    internal sealed class SurveyControllerResponseModel
    {
        internal sealed class Response
        {
            [JsonProperty("questionText")] public string QuestionText { get; set; }
            [JsonProperty("answerText")] public string AnswerText { get; set; }
        }

        [JsonProperty("surveyId")] public string SurveyId { get; set; }
        [JsonProperty("surveyResponses")] public List<Response> SurveyResponses { get; set; } = new List<Response>();
    }
}
