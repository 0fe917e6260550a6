/*
 * Bridges a native project manager's edit-rate notifications into a managed .NET event. The
 * constructor stores a handler delegate and then attaches the manager. Each native callback
 * converts the rational rate to a double and raises ProjectEditRateChanged. Unregistering from the
 * reporter always happens before the base class releases the manager, whether through
 * ClearProjectManager or Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using WPFCommonFiles.ProjectEditRate;

namespace EditorInterop
{
    public partial class ProjectEditRateGate : EditorInterop.BaseGate, IProjectEditRateGate
    {
        private unsafe delegate void ProjectEditRateChangedDelegate(boost.rational* editRate);
        private EventHandler<ProjectEditRateChangedEventArgs> _projectEditRateChanged;
        /// <summary>
        /// Holding the delegate in a field keeps it reachable for as long as this gate lives.
        /// </summary>
        private ProjectEditRateChangedDelegate _projectEditRateChangedDelegate;

        public unsafe ProjectEditRateGate(EditorMediaLib.IProjectManager* projectManager)
        {
            // Stays false if SetProjectManager throws, so base.Dispose(true) releases partial
            // state before the exception propagates.
            bool disableDispose = false;
            try
            {
                // Assigned before SetProjectManager so the handler exists before the manager is
                // attached.
                _projectEditRateChangedDelegate = ProjectEditRateChangedHandler;
                SetProjectManager(projectManager);
                disableDispose = true;
            }
            finally
            {
                if (!disableDispose)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeManagedResources()
        {
            {
                ClearProjectReporterCallbacks();
                return;
            }
        }

        private void FinalizeUnmanagedResources()
        {
            {
                ClearProjectReporterCallbacks();
                return;
            }
        }

        public override unsafe void ClearProjectManager()
        {
            // Does nothing when no manager is attached; otherwise unregisters the callbacks before
            // the base class drops the manager.
            if (getProjectManager() != null)
            {
                ClearProjectReporterCallbacks();
                base.ClearProjectManager();
            }
            return;
        }

        public virtual event EventHandler<ProjectEditRateChangedEventArgs> ProjectEditRateChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _projectEditRateChanged = (EventHandler<ProjectEditRateChangedEventArgs>)Delegate.Combine(_projectEditRateChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _projectEditRateChanged = (EventHandler<ProjectEditRateChangedEventArgs>)Delegate.Remove(_projectEditRateChanged, value);
            }
        }

        protected virtual void raise_ProjectEditRateChanged(object sender, ProjectEditRateChangedEventArgs e)
        {
            EventHandler<ProjectEditRateChangedEventArgs> handler;
            // Copying to a local means a concurrent remove cannot null the field between the check
            // and the call.
            handler = _projectEditRateChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
            return;
        }

        private unsafe void ProjectEditRateChangedHandler(boost.rational* editRate)
        {
            int numerator = *Module1.RationalNumerator(editRate);
            double editRateToUse;
            uint* denominator = Module1.RationalDenominator(editRate);
            // The division is done in double, so 30000/1001 gives about 29.97; a zero denominator
            // yields infinity or NaN rather than throwing.
            editRateToUse = ((double)((uint)numerator) / (double)(*denominator));
            ProjectEditRateChangedEventArgs args;
            args = new ProjectEditRateChangedEventArgs();
            args.EditRate = editRateToUse;
            raise_ProjectEditRateChanged(this, args);
            return;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The base dispose sits in finally, so it still runs if clearing the callbacks
                    // throws.
                    ClearProjectReporterCallbacks();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ClearProjectReporterCallbacks();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            return;
        }

    }

}
