/*
 * Fetches the account's keys and uploads the local key; KeyConveyor implements both over HTTP.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Identity.Product.Services.Model;

namespace Identity.Product.Services.Interfaces
{
    public interface IKeyConveyor
    {
        Task<List<License>> RetrieveKeysAsync();
        Task SendKeyAsync();
    }
}
