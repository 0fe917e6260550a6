using EditorMediaLib;
using InteropDependencies;
using InteropDependencies.Model;

namespace EditorInterop;

/// <summary>
/// C# implementation of IAddOnsLibraryGate.
/// Provides add-ons library management functionality.
/// </summary>
public class AddOnsLibraryGate : IAddOnsLibraryGate
{
    /// <summary>
    /// Raw pointer to a native manager; this class never frees it, so the caller keeps ownership
    /// and must keep it alive while the gate is used.
    /// </summary>
    private unsafe IAddOnsLibraryManager* _addOnsLibraryManager;

    /// <summary>
    /// Initializes a new instance of AddOnsLibraryGate.
    /// </summary>
    /// <param name="addOnsLibraryManager">Pointer to the add-ons library manager</param>
    public unsafe AddOnsLibraryGate(IAddOnsLibraryManager* addOnsLibraryManager)
    {
        _addOnsLibraryManager = addOnsLibraryManager;
    }
}
