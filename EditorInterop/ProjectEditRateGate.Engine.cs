/*
 * Registers the edit-rate-changed callback when a project manager is set and removes it again in
 * ClearProjectReporterCallbacks.
 */
using System;
using System.Runtime.InteropServices;
using EditorMediaLib;

namespace EditorInterop
{
    public partial class ProjectEditRateGate
    {
        public override unsafe void SetProjectManager(IProjectManager* pProjectManager)
        {
            // The base call comes first and stores the pointer that ClearProjectReporterCallbacks
            // later reads.
            base.SetProjectManager(pProjectManager);
            pProjectManager->SetEditRateChangedCallback(Marshal.GetFunctionPointerForDelegate(_projectEditRateChangedDelegate));
        }

        private unsafe void ClearProjectReporterCallbacks()
        {
            IProjectManager* projectManager = getProjectManager();
            if (projectManager != null)
            {
                // Only the callback is cleared; the stored project manager pointer stays set.
                projectManager->SetEditRateChangedCallback(IntPtr.Zero);
            }
        }
    }
}
