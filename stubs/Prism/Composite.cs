// Stand-in for Prism 2 (Composite Application Library): the active-aware contract, events and modules,
// with only the members this program calls.
namespace Microsoft.Practices.Composite
{
    using System;

    public interface IActiveAware
    {
        bool IsActive { get; set; }

        event EventHandler IsActiveChanged;
    }
}

namespace Microsoft.Practices.Composite.Events
{
    public interface IEventAggregator
    {
        TEvent GetEvent<TEvent>() where TEvent : new();
    }

    public class SubscriptionToken
    {
    }
}

namespace Microsoft.Practices.Composite.Presentation.Events
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.Composite.Events;

    public enum ThreadOption
    {
        PublisherThread
    }

    public class CompositePresentationEvent<TPayload>
    {
        private readonly List<Action<TPayload>> _subscribers = new List<Action<TPayload>>();

        /// <summary>
        /// Here threadOption is ignored and the action is held by a strong reference, whereas Prism
        /// dispatches by thread option and by default keeps only a weak reference.
        /// </summary>
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            _subscribers.Add(action);
            return new SubscriptionToken();
        }

        public void Publish(TPayload payload)
        {
            foreach (var subscriber in _subscribers.ToArray())
            {
                subscriber(payload);
            }
        }
    }

    /// <summary>
    /// Hands out one event object per event type.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, object> _events = new Dictionary<Type, object>();

        /// <summary>
        /// Unlike Prism's, this lookup takes no lock.
        /// </summary>
        public TEvent GetEvent<TEvent>() where TEvent : new()
        {
            object found;
            if (!_events.TryGetValue(typeof(TEvent), out found))
            {
                found = new TEvent();
                _events.Add(typeof(TEvent), found);
            }
            return (TEvent)found;
        }
    }
}

namespace Microsoft.Practices.Composite.Modularity
{
    using System;
    using System.Collections.Generic;

    public interface IModule
    {
        void Initialize();
    }

    public class ModuleCatalog
    {
        private readonly List<Type> _modules = new List<Type>();

        public IEnumerable<Type> Modules
        {
            get { return _modules; }
        }

        public ModuleCatalog AddModule(Type moduleType)
        {
            _modules.Add(moduleType);
            return this;
        }
    }
}
