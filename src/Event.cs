/*
 * Keeps handlers in subscription order and calls each one on Notify. A handler subscribed twice
 * runs twice, and an exception from one handler stops the rest.
 */
using System;
using System.Collections.Generic;

namespace XenAspects
{
    /// <summary>
    ///     Event holding a list of handlers
    /// </summary>
    public class Event : IEvent
    {
        private readonly List<Action> _handlers = new List<Action>();

        public void Subscribe(Action handler)
        {
            _handlers.Add(handler);
        }

        public void Notify()
        {
            foreach (Action handler in _handlers)
            {
                handler();
            }
        }
    }
}
