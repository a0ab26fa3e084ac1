// A small stand-in for the Prism library's PubSubEvent and PubSubEvent<TPayload> (Prism.Events),
// written for this project: only the Subscribe overloads the project calls, Publish and (from
// EventBase) Unsubscribe. No WPF types here, so it runs under Mono too.
using System;

namespace Prism.Events
{
    public class PubSubEvent : EventBase
    {
        public SubscriptionToken Subscribe(Action action)
        {
            return Subscribe(action, ThreadOption.PublisherThread);
        }

        public SubscriptionToken Subscribe(Action action, ThreadOption threadOption)
        {
            return InternalSubscribe(action, threadOption, false);
        }

        public virtual void Publish()
        {
            InternalPublish(action => ((Action)action)());
        }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            return InternalSubscribe(action, threadOption, false);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            return InternalSubscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive);
        }

        public virtual void Publish(TPayload payload)
        {
            InternalPublish(action => ((Action<TPayload>)action)(payload));
        }
    }
}
