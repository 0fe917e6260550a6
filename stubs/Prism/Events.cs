// Stand-in for the Prism MVVM library (not served by NuGet here): the event aggregator with the members this program calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEventType), out var existing))
                {
                    existing = new TEventType();
                    _events.Add(typeof(TEventType), existing);
                }
                return (TEventType)existing;
            }
        }
    }

    public abstract class EventBase
    {
    }

    public class PubSubEvent : EventBase
    {
        private readonly List<Action> _subscribers = new List<Action>();

        public void Subscribe(Action action) => _subscribers.Add(action);

        public void Unsubscribe(Action action) => _subscribers.Remove(action);

        public void Publish()
        {
            foreach (var subscriber in _subscribers.ToList())
            {
                subscriber();
            }
        }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<Action<TPayload>> _subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action) => _subscribers.Add(action);

        public void Publish(TPayload payload)
        {
            foreach (var subscriber in _subscribers.ToList())
            {
                subscriber(payload);
            }
        }
    }
}
