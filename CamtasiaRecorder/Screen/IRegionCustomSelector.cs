/*
 * Lets the user pick a custom screen region asynchronously.
 */
using System.Threading.Tasks;

namespace CamtasiaRecorder.Screen
{
    public interface IRegionCustomSelector
    {
        Task<RegionCustomSelectionResult> GetSelectionAsync();
    }
}
