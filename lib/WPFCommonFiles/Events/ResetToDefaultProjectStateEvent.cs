/*
 * Prism pub-sub event with no payload; subscribers get only the signal.
 */
using Prism.Events;

namespace WPFCommonFiles.Events
{
    public class ResetToDefaultProjectStateEvent : PubSubEvent
    {
    }
}
