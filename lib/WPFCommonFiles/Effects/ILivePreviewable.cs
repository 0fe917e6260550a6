namespace WPFCommonFiles.Effects
{
    /// <summary>
    /// A view model that can show an item on the canvas while the user hovers over it, then
    /// bring its bound controls back in step.
    /// </summary>
    public interface ILivePreviewable
    {
        bool IsLivePreviewActive { get; set; }
        void RunLivePreview(object livePreviewItem);
        void SyncLiveProperties();
    }
}
