/*
 * Holds a native license-state pointer behind a disposable gate, and every release path, including
 * ReleaseNativeState, ends in DestroyLicenseStateGate.
 */
using System;
using System.Runtime.InteropServices;
using WPFCommonFiles.Interfaces;

namespace EditorInterop
{
    public partial class LicenseStateGateBase : ILicenseStateGate, IDisposable
    {
        /// <summary>
        /// Starts as null, so a gate that never obtained native state holds no pointer.
        /// </summary>
        protected unsafe ILicenseState* _nativeLicenseState = null;

        private void ReleaseNativeState()
        {
            DestroyLicenseStateGate();
        }

        public LicenseStateGateBase()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool freeManagedObjectsAlso)
        {
            // Both branches make the same call, so teardown is identical whether the flag is true
            // or false.
            if (freeManagedObjectsAlso)
            {
                DestroyLicenseStateGate();
            }
            else
            {
                DestroyLicenseStateGate();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Runs after Dispose(true) so the runtime skips finalizing this already-disposed
            // object.
            System.GC.SuppressFinalize(this);
        }
    }
}
