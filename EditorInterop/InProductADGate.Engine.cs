/*
 * Registers the _openDialogDelegate callback with the gate's project manager and clears it again.
 */
using System;
using System.Runtime.InteropServices;
using EditorMediaLib;

namespace EditorInterop
{
    public partial class InProductADGate
    {
        private unsafe void SetInProductADBehaviorCallbacks()
        {
            // The pointer is dereferenced without a null check, so a project manager must already
            // be set.
            getProjectManager()->SetInProductADCallback(Marshal.GetFunctionPointerForDelegate(_openDialogDelegate));
        }

        private unsafe void ClearInProductADCallbacks()
        {
            IProjectManager* projectManager = getProjectManager();
            if (projectManager != null)
            {
                projectManager->SetInProductADCallback(IntPtr.Zero);
            }
        }
    }
}
