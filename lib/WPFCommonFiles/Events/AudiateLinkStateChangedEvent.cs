/*
 * Prism pub-sub event that carries one bool to each subscriber.
 */
using Prism.Events;

namespace WPFCommonFiles.Events
{
    public class AudiateLinkStateChangedEvent : PubSubEvent<bool>
    {
    }
}
