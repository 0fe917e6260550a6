/*
 * Makes a native transition library manager available behind the ITransitionGate interface by
 * holding a raw pointer to it.
 */
namespace EditorInterop
{
    using EditorMediaLib;
    using InteropDependencies.Transitions;

    public class TransitionGate : ITransitionGate
    {
        unsafe private ITransitionLibraryManager* _transitionLibraryManager;

        /// <summary>
        /// The caller must keep the pointed-to manager alive for as long as this gate may use it.
        /// </summary>
        public unsafe TransitionGate(ITransitionLibraryManager* transitionLibraryManager)
        {
            _transitionLibraryManager = transitionLibraryManager;
        }
    }
}
