using System.Threading.Tasks;

namespace Zoom.Authentication
{
    public interface IZoomAuthenticationManager
    {
        Task<string> GetAccessTokenAsync();
    }
}
