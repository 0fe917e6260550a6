/*
 * Asynchronously resolves a download URL from a URL, token and user agent.
 */
using System.Threading.Tasks;
namespace Downloads
{
    public interface IDownloadUrlRetriever
    {
        Task<string> GetDownloadUrl(string url, string token, string userAgent);
    }
}
