/*
 * One survey question and the answer given to it.
 */
namespace Identity.Product.Services.Model
{
    public class SurveyResponse
    {
        public string QuestionText { get; set; }
        public string AnswerText { get; set; }
    }
}
