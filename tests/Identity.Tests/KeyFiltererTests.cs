/*
 * Checks key filtering against the product's major version. For 24.1.0 the major is 24, so C
 * (24.0.0) and D (25.2.0) are valid and B (23.0.4) is the highest invalid key. A product at 26.0.0
 * leaves no valid key, with D the highest invalid one. At 20.0.0 only E, whose version is empty,
 * is invalid.
 */
using System.Collections.Generic;
using System.Linq;
using Identity.Product.Services.Impl;
using Identity.Product.Services.Model;
using Xunit;

namespace Identity.Tests
{
    public class KeyFiltererTests
    {
        private static readonly List<License> Keys = new List<License>
        {
            new License { Key = "A", ProductVersion = "22.1.0" },
            new License { Key = "B", ProductVersion = "23.0.4" },
            new License { Key = "C", ProductVersion = "24.0.0" },
            new License { Key = "D", ProductVersion = "25.2.0" },
            new License { Key = "E", ProductVersion = "" }
        };

        [Theory]
        [InlineData("24.1.0", "C,D", "B")]
        [InlineData("26.0.0", "", "D")]
        [InlineData("20.0.0", "A,B,C,D", "E")]
        public void Keys_of_the_products_major_version_or_later_are_valid(string productVersion, string valid, string highestInvalid)
        {
            Assert.Equal(valid, string.Join(",", KeyFilterer.ValidKeysForVersion(Keys, productVersion).Select(k => k.Key)));
            Assert.Equal(highestInvalid, KeyFilterer.InvalidKeyWithHighestVersion(Keys, productVersion).Key);
        }
    }
}
