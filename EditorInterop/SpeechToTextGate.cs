using InteropDependencies;
using InteropDependencies.SpeechToText;
using EditorMediaLib;

namespace EditorInterop;

/// <summary>
/// Gate implementation for managed C# code to access speech-to-text functionality.
/// </summary>
public partial class SpeechToTextGate : BaseGate, ISpeechToTextGate
{
    public SpeechToTextGate()
        : base()
    {
    }

    /// <summary>
    /// Ready is set only after the base has stored the project manager, so no caller sees ready
    /// without one.
    /// </summary>
    public override unsafe void SetProjectManager(IProjectManager* pProjectManager)
    {
        // Call base class implementation
        base.SetProjectManager(pProjectManager);

        // Signal that speech-to-text is now ready
        _isReady = true;
    }

    /// <summary>
    /// Not-ready is set before the base clears the manager, so ready never outlives it.
    /// </summary>
    public override void ClearProjectManager()
    {
        // Mark speech-to-text as not ready
        _isReady = false;

        // Call base class implementation
        base.ClearProjectManager();
    }
}
