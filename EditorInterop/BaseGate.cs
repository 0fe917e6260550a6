/*
 * Stores a native project manager pointer that derived gates register callbacks with; Dispose and
 * the finalizer both go through Dispose(bool), which drops the pointer without freeing the
 * manager.
 */
using System;
using System.Runtime.InteropServices;
using EditorMediaLib;

namespace EditorInterop
{
    /// <summary>
    /// Holds the native project manager that a gate registers its engine callbacks with.
    /// </summary>
    public abstract class BaseGate : IDisposable
    {
        private unsafe IProjectManager* _projectManager;

        public virtual unsafe void SetProjectManager(IProjectManager* pProjectManager)
        {
            _projectManager = pProjectManager;
        }

        public virtual unsafe void ClearProjectManager()
        {
            _projectManager = null;
        }

        protected unsafe IProjectManager* getProjectManager()
        {
            return _projectManager;
        }

        /// <summary>
        /// U1 marshals the flag as a one-byte boolean.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            _projectManager = null;
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is skipped because Dispose(true) has already run.
            GC.SuppressFinalize(this);
        }

        ~BaseGate()
        {
            Dispose(false);
        }
    }
}
