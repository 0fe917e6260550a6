/*
 * Tears down the native analytics object when the gate is disposed. The event listener is cleared
 * first. Then the stored pointer, if set, goes through Module1.lbb and Module1.delete and is
 * nulled. The base dispose runs afterward even if teardown throws. Project manager calls pass
 * straight to the base class.
 */
using InteropDependencies;
using InteropDependencies.Analytics;
using EditorMediaLib;

namespace EditorInterop;

/// <summary>
/// Gate implementation for managed C# code to access analytics.
/// Wraps the AnalyticsGateImpl C++ class.
/// </summary>
public partial class AnalyticsGate : BaseGate, IAnalyticsGate
{
    private unsafe IEditorMaster* _editorMaster;
    private unsafe AnalyticsGateImpl* _analyticsGateImpl;

    private void CleanupInternalDependencies()
    {
        CleanupInternalDependenciesCore();
    }

    private unsafe void CleanupInternalDependenciesCore()
    {
        // Unregister event listener BEFORE destroying AnalyticsGateImpl
        ClearAnalyticsEventListener();

        if (_analyticsGateImpl != null)
        {
            AnalyticsGateImpl* gate = _analyticsGateImpl;
            if (gate != null)
            {
                Module1.lbb((NativeInterop.NativeBlock16_81*)gate);
                Module1.delete(gate, 16ul);
            }
            // Nulling the field makes a repeated cleanup skip the release, so the same object is
            // not freed twice; only the listener clearing runs again.
            _analyticsGateImpl = null;
        }
    }

    public override unsafe void SetProjectManager(IProjectManager* pProjectManager)
    {
        // Call base class implementation
        base.SetProjectManager(pProjectManager);
    }

    public override void ClearProjectManager()
    {
        // Call base class implementation
        base.ClearProjectManager();
    }

    /// <summary>
    /// Both branches end up in the same core teardown.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                CleanupInternalDependencies();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        else
        {
            try
            {
                CleanupInternalDependenciesCore();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
