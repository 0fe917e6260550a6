/*
 * OAuth token fields held in one mutable object that is updated in place rather than replaced.
 */
using System;

namespace Identity.Product.Services.Model
{
    public class Token
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime CreationTime { get; set; }
        public int ExpiresIn { get; set; }
        public string Scope { get; set; }
        public string TokenType { get; set; }
        public string ObsaDexId { get; set; }
        public bool IsActivated { get; set; }

        /// <summary>
        /// Copies field by field, so everyone holding this instance sees the new values; other must
        /// not be null.
        /// </summary>
        public void Copy(Token other)
        {
            AccessToken = other.AccessToken;
            RefreshToken = other.RefreshToken;
            CreationTime = other.CreationTime;
            ExpiresIn = other.ExpiresIn;
            Scope = other.Scope;
            TokenType = other.TokenType;
            ObsaDexId = other.ObsaDexId;
            IsActivated = other.IsActivated;
        }

        /// <summary>
        /// Resets every field to its default: null strings, DateTime.MinValue, 0 and false.
        /// </summary>
        public void Revoke()
        {
            Copy(new Token());
        }
    }
}
