/*
 * A named survey with its question and answer pairs, starting empty.
 */
using System.Collections.Generic;

namespace Identity.Product.Services.Model
{
    public class Survey
    {
        public string Name { get; set; }
        public List<SurveyResponse> SurveyResponses { get; set; } = new List<SurveyResponse>();
    }
}
