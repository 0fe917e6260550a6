using Newtonsoft.Json;

namespace Identity.Product.Services.Model
{
    public class User
    {
        [JsonProperty("displayName")] public string DisplayName { get; set; }
        [JsonProperty("emailAddress")] public string EmailAddress { get; set; }
        [JsonProperty("profilePictureUrl")] public string ProfilePictureUrl { get; set; }
        [JsonProperty("profileName")] public string ProfileName { get; set; }

        /// <summary>
        /// A user without an e-mail address did not come back from the profile service.
        /// </summary>
        public bool Incomplete()
        {
            return string.IsNullOrEmpty(EmailAddress);
        }
    }
}
