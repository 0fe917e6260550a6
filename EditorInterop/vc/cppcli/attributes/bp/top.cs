using System;

namespace vc.cppcli.attributes.bp
{
    using System;

    /// <summary>
    /// Assembly-level marker that may be applied several times; the constructor accepts the string
    /// and stores nothing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : Attribute 
    {
        public CppInlineNamespaceAttribute(string s) {}
    }
}
namespace EditorInterop
{
    using EditorMediaLib;
    using InteropDependencies.Transitions;

    public class TransitionGate : ITransitionGate
    {
        /// <summary>
        /// Raw native pointer; this class never frees it, so the native manager must outlive the
        /// gate.
        /// </summary>
        unsafe private ITransitionLibraryManager* _transitionLibraryManager;

        public unsafe TransitionGate(ITransitionLibraryManager* transitionLibraryManager)
        {
            _transitionLibraryManager = transitionLibraryManager;
        }
    }
}
