/*
 * Registers the three audio sync callbacks with the project manager when one is set, and
 * unregisters them before it is cleared.
 */
using System;
using System.Runtime.InteropServices;
using EditorMediaLib;

namespace EditorInterop
{
public partial class AudioSynchronizerGate
{
    public override unsafe void SetProjectManager(IProjectManager* pProjectManager)
    {
      base.SetProjectManager(pProjectManager);
      pProjectManager->SetAudioSyncCallbacks(Marshal.GetFunctionPointerForDelegate(_audioSyncStartedDelegate),
        Marshal.GetFunctionPointerForDelegate(_audioSyncProgressChangedDelegate),
        Marshal.GetFunctionPointerForDelegate(_audioSyncFinishedDelegate));
    }

    public override unsafe void ClearProjectManager()
    {
      IProjectManager* projectManager = getProjectManager();
      if (projectManager != null)
      {
        projectManager->SetAudioSyncCallbacks(IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
      }
      // Runs last because it nulls the stored pointer that the lines above read to unregister the
      // callbacks.
      base.ClearProjectManager();
    }
}
}
