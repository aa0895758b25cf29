using System;
using System.Collections.Generic;
using System.Linq;

namespace Communication.Implementation
{
    /// <summary>
    /// Hands each published event to the handlers subscribed under its name for its type.
    /// </summary>
    public class EventBroker
    {
        private readonly Dictionary<string, List<Delegate>> handlers = new Dictionary<string, List<Delegate>>();

        public void Subscribe<T>(string eventName, Action<T> handler)
        {
            if (!handlers.ContainsKey(eventName))
            {
                handlers[eventName] = new List<Delegate>();
            }
            handlers[eventName].Add(handler);
        }

        public void Publish<T>(string eventName, T args)
        {
            // Publishing under a name nobody subscribed to does nothing.
            if (!handlers.ContainsKey(eventName))
            {
                return;
            }
            // Only handlers subscribed with the same T get the event, and others under the name
            // are skipped. The list is copied, so a handler may subscribe while it runs.
            foreach (var handler in handlers[eventName].OfType<Action<T>>().ToList())
            {
                handler(args);
            }
        }
    }
}
