/*
 * Exposes the transitions as an enumerable through a get-only property.
 */
using System.Collections.Generic;

namespace WPFCommonFiles.Transitions.Data
{
    public interface ITransitionManager
    {
        IEnumerable<Transition> Transitions { get; }
    }
}
