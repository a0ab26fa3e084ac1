// A small stand-in for the Prism library's event base, subscription token and thread option
// (Prism.Events), written for this project. No WPF types here, so it runs under Mono too.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Prism.Events
{
    public enum ThreadOption
    {
        /// <summary>Called at once, on the thread that publishes.</summary>
        PublisherThread,
        /// <summary>Posted to the SynchronizationContext captured by the aggregator.</summary>
        UIThread,
        /// <summary>Run on the thread pool.</summary>
        BackgroundThread
    }

    /// <summary>Handed back by Subscribe; Unsubscribe with it removes that subscription.</summary>
    public sealed class SubscriptionToken
    {
    }

    public abstract class EventBase
    {
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public SynchronizationContext SynchronizationContext { get; set; }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (subscriptions)
                subscriptions.RemoveAll(s => s.Token == token);
        }

        protected SubscriptionToken InternalSubscribe(Delegate action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (threadOption == ThreadOption.UIThread && SynchronizationContext == null)
                throw new InvalidOperationException("To use the UIThread option for subscribing, the EventAggregator must be constructed on the UI thread.");
            var subscription = new Subscription(action, threadOption, keepSubscriberReferenceAlive);
            lock (subscriptions)
                subscriptions.Add(subscription);
            return subscription.Token;
        }

        /// <summary>Calls every live subscriber; subscribers whose target was collected are dropped.</summary>
        protected void InternalPublish(Action<Delegate> invoke)
        {
            var targets = new List<KeyValuePair<Subscription, Delegate>>();
            lock (subscriptions)
            {
                for (int i = subscriptions.Count - 1; i >= 0; i--)
                {
                    var action = subscriptions[i].GetAction();
                    if (action == null)
                        subscriptions.RemoveAt(i);
                    else
                        targets.Insert(0, new KeyValuePair<Subscription, Delegate>(subscriptions[i], action));
                }
            }
            foreach (var target in targets)
            {
                var action = target.Value;
                switch (target.Key.ThreadOption)
                {
                    case ThreadOption.UIThread:
                        SynchronizationContext.Post(_ => invoke(action), null);
                        break;
                    case ThreadOption.BackgroundThread:
                        Task.Run(() => invoke(action));
                        break;
                    default:
                        invoke(action);
                        break;
                }
            }
        }

        /// <summary>
        /// Holds the delegate itself when the subscriber is kept alive (or the method is static),
        /// otherwise only a weak reference to its target, as Prism does.
        /// </summary>
        private sealed class Subscription
        {
            private readonly Delegate strongAction;
            private readonly WeakReference weakTarget;
            private readonly MethodInfo method;
            private readonly Type delegateType;

            public Subscription(Delegate action, ThreadOption threadOption, bool keepAlive)
            {
                ThreadOption = threadOption;
                if (keepAlive || action.Target == null)
                    strongAction = action;
                else
                {
                    weakTarget = new WeakReference(action.Target);
                    method = action.Method;
                    delegateType = action.GetType();
                }
            }

            public SubscriptionToken Token { get; } = new SubscriptionToken();
            public ThreadOption ThreadOption { get; }

            public Delegate GetAction()
            {
                if (strongAction != null) return strongAction;
                var target = weakTarget.Target;
                return target == null ? null : Delegate.CreateDelegate(delegateType, target, method);
            }
        }
    }
}
