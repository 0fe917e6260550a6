/// <summary>
/// Declares an 8-byte native C++ type in the global namespace.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct IFeatureSwitchManager {
    long _vtable;
}
