using System;
using System.Windows;
using System.Runtime.InteropServices;
using ObsaDex.CoreServices.Cpp;
using ObsaDex.SnagitEditor.Controls;
using ObsaDex.SnagitEditor.Interop;
using ObsaDex.SnagitEditor.Panels;
using ObsaDex.SnagitEditor.UndoSupport;
using ObsaDex.ViewModel;
using WinMsg = ObsaDex.Windows.Msg;

/// <summary>
/// Class exposed to C++ to create and use managed editor panel controllers.
/// </summary>
/// <remarks>Use the suffix "EditorPanelController" for the panel controllers.</remarks>
public class ManagedPanelController : ManagedPanelControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		// Reached from both Dispose() and the finalizer. No disposed flag guards it, so calling
		// Dispose() twice calls DisposeWpfResources twice, and it has to tolerate repeat calls.
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	/// <summary>
	/// Runs only when Dispose() was never called, because Dispose() suppresses finalization. It
	/// then executes on the runtime's finalizer thread, whichever thread created the WPF resources.
	/// </summary>
	~ManagedPanelController()
	{
		Dispose(false);
	}

	/// <summary>
	/// U1 marshals the flag as a one-byte value, the size of a C++ bool, rather than the four-byte
	/// Win32 BOOL used by default. An override must call this base so Cleanup still runs.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches do the same work, so the flag has no effect now. Work that touches other
		// managed objects belongs only in the true branch, because on the finalizer path those
		// objects may already be finalized.
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		// Cleanup runs before finalization is suppressed. If it throws, the finalizer stays
		// registered and attempts the release again later.
		Dispose(true);
		// Without this, a disposed controller would stay in the finalization queue and run Cleanup
		// a second time.
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed tools manager controllers.
/// </summary>
/// <remarks>Use the suffix "ToolsManagerController" for the tools manager controllers.</remarks>
public class ManagedToolsManagerController : ManagedToolsManagerControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	/// <summary>
	/// As in ManagedPanelController, this finalizer fires only if Dispose() was skipped. It reaches
	/// the same DisposeWpfResources as an explicit Dispose().
	/// </summary>
	~ManagedToolsManagerController()
	{
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed panel controllers.
/// </summary>
/// <remarks>Use the suffix "PanelController" for the panel controllers.</remarks>
public class ManagedBottomPanelController : ManagedBottomPanelControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedBottomPanelController()
	{
		Dispose(false);
	}

	/// <summary>
	/// Either value of disposing leads to Cleanup, so Dispose() and finalization of this bottom
	/// panel controller tear it down the same way.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed video playback controllers.
/// </summary>
/// <remarks>Use the suffix "VideoPlaybackController" for the video playback controllers.</remarks>
public class ManagedVideoPlaybackController : ManagedVideoPlaybackControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedVideoPlaybackController()
	{
		Dispose(false);
	}

	/// <summary>
	/// The one-byte U1 flag matches a C++ bool. Both branches end in DisposeWpfResources from
	/// ManagedVideoPlaybackControllerBase.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed context menu controllers.
/// </summary>
/// <remarks>Use the suffix "ContextMenuController" for the context menu controllers.</remarks>
public class ManagedContextMenuController : ManagedContextMenuControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedContextMenuController()
	{
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		// Called before SuppressFinalize, so a throw from Cleanup leaves the context menu
		// controller's finalizer in place.
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed paint control properties controllers.
/// </summary>
/// <remarks>Use the suffix "PaintControlPropertiesController" for the paint control properties controllers.</remarks>
public class ManagedPaintControlPropertiesController : ManagedPaintControlPropertiesControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	/// <summary>
	/// Reached only when Dispose() was never called. It runs on the finalizer thread and still
	/// releases the property controller's WPF resources.
	/// </summary>
	~ManagedPaintControlPropertiesController()
	{
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed tool gallery controllers.
/// </summary>
/// <remarks>Use the suffix "ToolGalleryController" for the tool gallery controllers.</remarks>
public class ManagedToolGalleryController : ManagedToolGalleryControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedToolGalleryController()
	{
		Dispose(false);
	}

	/// <summary>
	/// Both paths do the same teardown. Any work added here that touches other managed objects
	/// belongs only under the true branch.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed theme manager controllers.
/// </summary>
/// <remarks>Use the suffix "ThemeManagerController" for the theme manager controllers.</remarks>
public class ManagedThemeManagerController : ManagedThemeManagerControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	/// <summary>
	/// Finalizer for a theme manager controller that was not disposed. It takes the false path,
	/// which performs the same Cleanup as the true one.
	/// </summary>
	~ManagedThemeManagerController()
	{
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed tagging controllers.
/// </summary>
/// <remarks>Use the suffix "TaggingController" for the tagging controllers.</remarks>
public class ManagedTaggingController : ManagedTaggingControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedTaggingController()
	{
		// Passing false marks the finalizer path. Cleanup still runs because both branches call
		// it.
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed new image controllers.
/// </summary>
/// <remarks>Use the suffix "NewImageController" for the new image controllers.</remarks>
public class ManagedNewImageController : ManagedNewImageControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedNewImageController()
	{
		Dispose(false);
	}

	/// <summary>
	/// Nothing guards against repeated calls, so each Dispose() invocation reaches
	/// DisposeWpfResources again.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed zoom controllers.
/// </summary>
/// <remarks>Use the suffix "ZoomController" for the zoom controllers.</remarks>
public class ManagedZoomController : ManagedZoomControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedZoomController()
	{
		// Skipped for zoom controllers that were disposed, because Dispose() suppresses
		// finalization after cleanup.
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed editor options controllers.
/// </summary>
/// <remarks>Use the suffix "EditorOptionsController" for the editor options controllers.</remarks>
public class ManagedEditorOptionsController : ManagedEditorOptionsControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedEditorOptionsController()
	{
		Dispose(false);
	}

	/// <summary>
	/// The flag is marshalled as one byte. Both branches of the options controller reach the same
	/// Cleanup.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed side panel controllers.
/// </summary>
/// <remarks>Use the suffix "SidePanelController" for the side panel controllers.</remarks>
public class ManagedSidePanelController : ManagedSidePanelControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedSidePanelController()
	{
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		// Keeps a disposed side panel controller out of the finalization queue, so Cleanup does
		// not run a second time.
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed editor state manager controllers.
/// </summary>
/// <remarks>Use the suffix "EditorStateManagerController" for the editor state manager controllers.</remarks>
public class ManagedEditorStateManagerController : ManagedEditorStateManagerControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedEditorStateManagerController()
	{
		Dispose(false);
	}

	/// <summary>
	/// Both branches call Cleanup, so the editor state manager releases its WPF resources the same
	/// way when finalized as when disposed.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed translation controllers.
/// </summary>
/// <remarks>Use the suffix "TranslationController" for the translation controllers.</remarks>
public class ManagedTranslationController : ManagedTranslationControllerBase, IDisposable
{
    #region Private Methods

    // Helper method to de-clutter our destructors.
    private void Cleanup()
    {
        DisposeWpfResources();
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// Fires only when Dispose() was not called on the translation controller. DisposeWpfResources
    /// then runs on the finalizer thread.
    /// </summary>
    ~ManagedTranslationController()
    {
        Dispose(false);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // Managed cleanup code here.
            Cleanup();
        }
        else
        {
            // Unmanaged cleanup code here.
            Cleanup();
        }
    }

    /// <summary>
    /// Cleans up all resources used by the current instance.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed editor menu controllers.
/// </summary>
/// <remarks>Use the suffix "EditorMenuController" for the editor menu controllers.</remarks>
public class ManagedEditorMenuController : ManagedEditorMenuControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedEditorMenuController()
	{
		Dispose(false);
	}

	/// <summary>
	/// An override in a subclass should call this base so Cleanup keeps running for the editor menu
	/// controller.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed top panel controllers.
/// </summary>
/// <remarks>Use the suffix "PanelController" for the panel controllers.</remarks>
public class ManagedTopPanelController : ManagedTopPanelControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	/// <summary>
	/// Same pattern as the bottom panel controller: this finalizer reaches DisposeWpfResources only
	/// if Dispose() was not called first.
	/// </summary>
	~ManagedTopPanelController()
	{
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed thumbnail controllers.
/// </summary>
/// <remarks>Use the suffix "ThumbnailController" for the thumbnail controllers.</remarks>
public class ManagedThumbnailController : ManagedThumbnailControllerBase, IDisposable
{
    #region Private Methods

    // Helper method to de-clutter our destructors.
    private void Cleanup()
    {
        DisposeWpfResources();
    }

    #endregion

    #region IDisposable

    ~ManagedThumbnailController()
    {
        Dispose(false);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // Managed cleanup code here.
            Cleanup();
        }
        else
        {
            // Unmanaged cleanup code here.
            Cleanup();
        }
    }

    /// <summary>
    /// Cleans up all resources used by the current instance.
    /// </summary>
    public void Dispose()
    {
        // Cleanup runs first. If it throws, SuppressFinalize is not reached and the finalizer can
        // still release the thumbnail controller's resources.
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed effects controllers.
/// </summary>
/// <remarks>Use the suffix "EffectsController" for the managed effects controllers.</remarks>
public class ManagedEffectsController : ManagedEffectsControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedEffectsController()
	{
		Dispose(false);
	}

	/// <summary>
	/// The disposing flag selects no different work here, so the effects controller tears down
	/// identically on both paths.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed editor progress bar controllers.
/// </summary>
/// <remarks>Use the suffix "EditorProgressBarController" for the editor progress bar controllers.</remarks>
public class ManagedEditorProgressBarController : ManagedEditorProgressBarControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedEditorProgressBarController()
	{
		Dispose(false);
	}

	/// <summary>
	/// The one-byte U1 bool matches native C++ callers. Either value ends in DisposeWpfResources of
	/// the progress bar controller base.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed editor share manager controllers.
/// </summary>
/// <remarks>Use the suffix "ShareManagerController" for the editor share manager controllers.</remarks>
public class ManagedEditorShareManagerController : ManagedEditorShareManagerControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedEditorShareManagerController()
	{
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		// Cleanup runs before the finalizer is suppressed, so a failure leaves the share manager
		// controller finalizable.
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed image controllers.
/// </summary>
/// <remarks>Use the suffix "ImageController" for the image controllers.</remarks>
public class ManagedImageController : ManagedImageControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	/// <summary>
	/// Reached only if the image controller was never disposed. The false path still calls Cleanup.
	/// </summary>
	~ManagedImageController()
	{
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed document size controllers.
/// </summary>
/// <remarks>Use the suffix "DocumentSizeController" for the document size controllers.</remarks>
public class ManagedDocumentSizeController : ManagedDocumentSizeControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedDocumentSizeController()
	{
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches release the document size controller's WPF resources, so the flag matters
		// only if the branches are made to differ.
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}

/// <summary>
/// Class exposed to C++ to create and use managed dialog window controllers.
/// </summary>
/// <remarks>Use the suffix "CreateGifDialogController" for the dialog window controllers.</remarks>
public class ManagedCreateGifDialogController : ManagedCreateGifDialogControllerBase, IDisposable
{
	#region Private Methods

	// Helper method to de-clutter our destructors.
	private void Cleanup()
	{
		DisposeWpfResources();
	}

	#endregion

	#region IDisposable

	~ManagedCreateGifDialogController()
	{
		Dispose(false);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Managed cleanup code here.
			Cleanup();
		}
		else
		{
			// Unmanaged cleanup code here.
			Cleanup();
		}
	}

	/// <summary>
	/// Cleans up all resources used by the current instance.
	/// </summary>
	public void Dispose()
	{
		// Each repeated Dispose() call runs Cleanup again, because nothing here records that the
		// dialog controller was already disposed.
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}
