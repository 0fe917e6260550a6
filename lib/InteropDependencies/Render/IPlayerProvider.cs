/*
 * Lets a caller ask whether playback is currently running.
 */
namespace InteropDependencies.Render
{
    public interface IPlayerProvider
    {
        bool IsPlaying();
    }
}
