/*
 * Names the license kinds, which data-contract serialization writes as Single and Multi.
 */
using System.Runtime.Serialization;

namespace Identity.Product.Services.Model
{
    public enum LicenseType
    {
        [EnumMember(Value = "Single")]
        SingleUser,

        [EnumMember(Value = "Multi")]
        MultiUser
    }
}
