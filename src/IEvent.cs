using System;

namespace XenAspects
{
    /// <summary>
    ///     Event that notifies every subscribed handler
    /// </summary>
    public interface IEvent
    {
        /// <summary>
        ///     Adds a handler called on every Notify
        /// </summary>
        void Subscribe(Action handler);

        /// <summary>
        ///     Calls every subscribed handler
        /// </summary>
        void Notify();
    }
}
