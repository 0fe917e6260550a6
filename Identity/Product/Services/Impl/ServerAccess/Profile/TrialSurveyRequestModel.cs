/*
 * JSON body posted with a trial survey answer. The JsonProperty names fix the camel-case wire
 * names, so renaming a property does not change the payload, and the marketing flag defaults to
 * false.
 */
using Newtonsoft.Json;

namespace Identity.Product.Services.Impl.ServerAccess.Profile
{
    internal sealed class TrialSurveyRequestModel
    {
        [JsonProperty("questionText")] public string QuestionText { get; set; }
        [JsonProperty("answerText")] public string AnswerText { get; set; }
        [JsonProperty("clientId")] public string ClientId { get; set; }
        [JsonProperty("language")] public string Language { get; set; }
        [JsonProperty("product")] public string Product { get; set; }
        [JsonProperty("platform")] public string Platform { get; set; }
        [JsonProperty("optUserIntoEmailMarketing")] public bool OptUserIntoEmailMarketing { get; set; }
    }
}
