/*
 * Holds the quick property view models shown in a section and accepts thumbnail load
 * notifications. MultipleSelected and SectionHeaderTitle are write-only inputs.
 */
using System.Collections.ObjectModel;
using InteropDependencies.Thumbnail;

namespace WPFPropertiesPanel.QuickProperties
{
    public interface IQuickPropertiesViewModel
    {
        bool MultipleSelected { set; }

        string SectionHeaderTitle { set; }
        
        ObservableCollection<BaseQuickPropertyViewModel> QuickPropertyViewModels { get; }
        bool ShouldShowContentView { get; set; }

        void ThumbnailLoaded(ThumbnailLoadedEventArgs thumbnailLoadedArgs);
    }
}
