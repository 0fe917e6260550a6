/// <summary>
/// Declares one managed base class for each editor controller interface. Each class implements its
/// managed interface and holds a protected pointer to the matching GeneratedClasses interface of
/// the same name. All of them have the same shape: one unsafe pointer field and an empty public
/// constructor. None of these classes assigns or reads its pointer, and no class shares state with
/// another. Because the fields are pointers, any code that touches them has to run in an unsafe
/// context.
/// </summary>
public class ManagedPanelControllerBase : Panels.IPanelController
{
    /// <summary>
    /// Raw address of the generated panel controller. The garbage collector neither tracks nor
    /// keeps alive what it points at, and it stays null until derived code assigns it.
    /// </summary>
    protected unsafe GeneratedClasses.IPanelController* m_pIPanelController;

    /// <summary>
    /// Does no work. Because nothing is assigned, m_pIPanelController keeps its default null value,
    /// and each constructor in this file behaves the same way.
    /// </summary>
    public ManagedPanelControllerBase()
    {
    }
};


public class ManagedToolsManagerControllerBase : ToolsManager.IToolsManagerController
{
    /// <summary>
    /// Protected, so only this class and classes derived from it can read or set the pointer. Every
    /// pointer field in this file is scoped the same way.
    /// </summary>
    protected unsafe GeneratedClasses.IToolsManagerController* m_pIToolsManagerController;

    /// <summary>
    /// Can be called directly because the class is not abstract, and the object it creates starts
    /// with a null pointer.
    /// </summary>
    public ManagedToolsManagerControllerBase()
    {
    }
};


public class ManagedBottomPanelControllerBase : BottomPanel.IBottomPanelController
{
    /// <summary>
    /// Per-instance field, so two bottom panel controller objects each hold their own address and
    /// never share one.
    /// </summary>
    protected unsafe GeneratedClasses.IBottomPanelController* m_pIBottomPanelController;

    public ManagedBottomPanelControllerBase()
    {
    }
};


public class ManagedVideoPlaybackControllerBase : VideoPlaybackControls.IVideoPlaybackController
{
    protected unsafe GeneratedClasses.IVideoPlaybackController* m_pIVideoPlaybackController;

    public ManagedVideoPlaybackControllerBase()
    {
    }
};


public class ManagedContextMenuControllerBase : EditorDotNet.IContextMenuController
{
    /// <summary>
    /// Typed as a pointer to the generated interface, not the managed one, so a managed reference
    /// cannot be stored here.
    /// </summary>
    protected unsafe GeneratedClasses.IContextMenuController* m_pIContextMenuController;

    public ManagedContextMenuControllerBase()
    {
    }
};


public class ManagedPaintControlPropertiesControllerBase : EditorDotNet.IPaintControlPropertiesController
{
    protected unsafe GeneratedClasses.IPaintControlPropertiesController* m_pIPaintControlPropertiesController;

    public ManagedPaintControlPropertiesControllerBase()
    {
    }
};


public class ManagedToolGalleryControllerBase : EditorDotNet.IToolGalleryController
{
    protected unsafe GeneratedClasses.IToolGalleryController* m_pIToolGalleryController;

    public ManagedToolGalleryControllerBase()
    {
    }
};


public class ManagedThemeManagerControllerBase : EditorDotNet.IThemeManagerController
{
    protected unsafe GeneratedClasses.IThemeManagerController* m_pIThemeManagerController;

    public ManagedThemeManagerControllerBase()
    {
    }
};


public class ManagedTaggingControllerBase : EditorDotNet.Tagging.ITaggingController
{
    /// <summary>
    /// Null after construction; dereferencing it before it is set fails at run time instead of at
    /// compile time.
    /// </summary>
    protected unsafe GeneratedClasses.ITaggingController* m_pITaggingController;

    public ManagedTaggingControllerBase()
    {
    }
};


public class ManagedNewImageControllerBase : EditorDotNet.NewImageDialog.INewImageController
{
    protected unsafe GeneratedClasses.INewImageController* m_pINewImageController;

    public ManagedNewImageControllerBase()
    {
    }
};


public class ManagedZoomControllerBase : EditorDotNet.Zoom.IZoomController
{
    protected unsafe GeneratedClasses.IZoomController* m_pIZoomController;

    public ManagedZoomControllerBase()
    {
    }
};


public class ManagedEditorOptionsControllerBase : EditorDotNet.Options.IEditorOptionsController
{
    protected unsafe GeneratedClasses.IEditorOptionsController* m_pIEditorOptionsController;

    public ManagedEditorOptionsControllerBase()
    {
    }
};


public class ManagedSidePanelControllerBase : EditorDotNet.SidePanel.ISidePanelController
{
    /// <summary>
    /// The unsafe modifier on the field is what permits the pointer type here without marking the
    /// whole class unsafe.
    /// </summary>
    protected unsafe GeneratedClasses.ISidePanelController* m_pISidePanelController;

    public ManagedSidePanelControllerBase()
    {
    }
};


public class ManagedEditorStateManagerControllerBase : EditorDotNet.Utils.IEditorStateManagerController
{
    protected unsafe GeneratedClasses.IEditorStateManagerController* m_pIEditorStateManagerController;

    public ManagedEditorStateManagerControllerBase()
    {
    }
};


public class ManagedTranslationControllerBase : EditorDotNet.Translation.ITranslationController
{
    protected unsafe GeneratedClasses.ITranslationController* m_pITranslationController;

    public ManagedTranslationControllerBase()
    {
    }
};


public class ManagedEditorMenuControllerBase : EditorDotNet.TopPanel.IEditorMenuController
{
    protected unsafe GeneratedClasses.IEditorMenuController* m_pIEditorMenuController;

    public ManagedEditorMenuControllerBase()
    {
    }
};


public class ManagedTopPanelControllerBase : EditorDotNet.TopPanel.ITopPanelController
{
    protected unsafe GeneratedClasses.ITopPanelController* m_pITopPanelController;

    public ManagedTopPanelControllerBase()
    {
    }
};


public class ManagedThumbnailControllerBase : EditorDotNet.Thumbnail.IThumbnailController
{
    /// <summary>
    /// Same pattern as the other fields: the address of the generated counterpart of the managed
    /// interface this class implements.
    /// </summary>
    protected unsafe GeneratedClasses.IThumbnailController* m_pIThumbnailController;

    public ManagedThumbnailControllerBase()
    {
    }
};


public class ManagedEffectsControllerBase : EditorDotNet.Effects.IEffectsController
{
    protected unsafe GeneratedClasses.IEffectsController* m_pIEffectsController;

    public ManagedEffectsControllerBase()
    {
    }
};


public class ManagedEditorProgressBarControllerBase : EditorDotNet.EditorProgressBar.IEditorProgressBarController
{
    protected unsafe GeneratedClasses.IEditorProgressBarController* m_pIEditorProgressBarController;

    public ManagedEditorProgressBarControllerBase()
    {
    }
};


public class ManagedEditorShareManagerControllerBase : EditorDotNet.Share.IEditorShareManagerController
{
    /// <summary>
    /// Only the address lives in the object. Copying a reference to this controller copies nothing
    /// of the native object.
    /// </summary>
    protected unsafe GeneratedClasses.IEditorShareManagerController* m_pIEditorShareManagerController;

    public ManagedEditorShareManagerControllerBase()
    {
    }
};


public class ManagedImageControllerBase : EditorDotNet.RenderedImage.IImageController
{
    protected unsafe GeneratedClasses.IImageController* m_pIImageController;

    public ManagedImageControllerBase()
    {
    }
};


public class ManagedDocumentSizeControllerBase : EditorDotNet.DocumentSize.IDocumentSizeController
{
    protected unsafe GeneratedClasses.IDocumentSizeController* m_pIDocumentSizeController;

    public ManagedDocumentSizeControllerBase()
    {
    }
};


public class ManagedCreateGifDialogControllerBase : EditorDotNet.CreateGifDialog.ICreateGifDialogController
{
    /// <summary>
    /// Last of the per-controller pointers. It follows the same rules: protected, unsafe,
    /// per-instance and null until assigned.
    /// </summary>
    protected unsafe GeneratedClasses.ICreateGifDialogController* m_pICreateGifDialogController;

    /// <summary>
    /// Leaves m_pICreateGifDialogController null, like every other constructor in this file.
    /// </summary>
    public ManagedCreateGifDialogControllerBase()
    {
    }
};
