/*
 * Describes the host product; the credentials and wanted survey names start non-null, so they can
 * be filled in without checks.
 */
using System.Collections.Generic;
using ObsaDex.CloudServices.OAuthAccessTokenProvider;

namespace Identity.Product.Services.Model
{
    public class ProductData
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string LanguageCode { get; set; }
        public bool AllowKeyPolling { get; set; }
        public OAuth2Credentials Credentials { get; set; } = new OAuth2Credentials();
        public List<string> SurveysWanted { get; set; } = new List<string>();
    }
}
