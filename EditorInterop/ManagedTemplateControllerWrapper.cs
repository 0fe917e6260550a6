/*
 * Wraps native template, bottom-panel, tray and tray drag-drop controllers behind their managed
 * interfaces and IDisposable. Each class holds one native pointer and frees it through a single
 * release method. The _disposed flag makes that release run at most once; the native controller is
 * destroyed, its memory deleted, and the pointer cleared. Both Dispose overloads and
 * ReleaseOnFinalize lead to that same release, so a second Dispose call does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class ManagedTemplateControllerWrapper : EditorDotNet.CombineImages.ITemplateController, IDisposable {

    /// <summary>
    /// Set at the start of the first release, before any native call, so later calls return at once
    /// even if that first release threw.
    /// </summary>
    bool _disposed;
    unsafe TemplateControllerWrapper* _interface;

    unsafe void ReleaseNativeController() {
        if(!_disposed) {
            _disposed = true;

            if(_interface != null) {
                TemplateControllerWrapper* @interface = _interface;
                if(@interface != null) {
                    NativeMethods.DestroyTemplateController(@interface);
                    NativeMethods.Delete((void*)@interface, 16UL);
                }

                // With the field cleared, any later call sees both a null pointer and _disposed
                // set, so native code is never reached twice for one wrapper.
                _interface = null;
            }
        }
    }

    void ReleaseOnFinalize() {
        ReleaseNativeController();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing) {
        ReleaseNativeController();
    }

    public void Dispose() {
        Dispose(true);
        // GC.KeepAlive keeps this object reachable until Dispose(true) and SuppressFinalize have
        // finished, so the collector cannot treat it as garbage while the native release is still
        // in progress.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}   // class ManagedTemplateControllerWrapper

public class ManagedBottomPanelControllerWrapper : EditorDotNet.BottomPanel.IBottomPanelController, IDisposable {

    bool _disposed;
    unsafe BottomPanelControllerWrapper* _interface;

    unsafe void ReleaseNativeController() {
        if(!_disposed) {
            _disposed = true;

            if(_interface != null) {
                BottomPanelControllerWrapper* @interface = _interface;
                if(@interface != null) {
                    NativeMethods.DestroyBottomPanelController(@interface);
                    NativeMethods.Delete((void*)@interface, 16UL);
                }

                // As in the template wrapper, clearing the pointer after the destroy and delete
                // leaves the bottom-panel wrapper with no native address to reuse.
                _interface = null;
            }
        }
    }

    void ReleaseOnFinalize() {
        ReleaseNativeController();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing) {
        ReleaseNativeController();
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}   // class ManagedBottomPanelControllerWrapper

public class ManagedTrayControllerWrapper : EditorDotNet.BottomPanel.Tray.ITrayController, IDisposable {

    bool _disposed;
    unsafe TrayControllerWrapper* _interface;

    unsafe void ReleaseNativeController() {
        if(!_disposed) {
            _disposed = true;

            if(_interface != null) {
                TrayControllerWrapper* @interface = _interface;
                if(@interface != null) {
                    NativeMethods.DestroyTrayController(@interface);
                    NativeMethods.Delete((void*)@interface, 16UL);
                }

                _interface = null;
            }
        }
    }

    /// <summary>
    /// Shares the release path with Dispose, so whichever runs first frees the tray controller and
    /// the other finds _disposed already set.
    /// </summary>
    void ReleaseOnFinalize() {
        ReleaseNativeController();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing) {
        ReleaseNativeController();
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}   // class ManagedTrayControllerWrapper

public class ManagedTrayDragDropControllerWrapper : EditorDotNet.BottomPanel.Tray.ITrayDragDropController, IDisposable {

    bool _disposed;
    unsafe TrayDragDropControllerWrapper* _interface;

    unsafe void ReleaseNativeController() {
        if(!_disposed) {
            _disposed = true;

            if(_interface != null) {
                TrayDragDropControllerWrapper* @interface = _interface;
                if(@interface != null) {
                    NativeMethods.DestroyTrayDragDropController(@interface);
                    NativeMethods.Delete((void*)@interface, 16UL);
                }

                _interface = null;
            }
        }
    }

    void ReleaseOnFinalize() {
        ReleaseNativeController();
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool explicitDisposing) {
        // Because the flag is ignored, a subclass override that calls this base method frees the
        // native drag-drop controller whether disposal is explicit or not.
        ReleaseNativeController();
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}   // class ManagedTrayDragDropControllerWrapper
