namespace IronOcr.Extensions
{
    using System;
    /// <summary>
    /// Base for types that forward window messages to subscribers.
    /// </summary>
    internal abstract class WindowMessageNotifier
    {
        /// <summary>
        /// The message handler.
        /// </summary>
        private EventHandler<bpetrs> messageReceived;
        /// <summary>
        /// Occurs when the window gets messaged.
        /// </summary>
        public event EventHandler<bpetrs> MessageReceived { add { messageReceived += value; } remove { messageReceived -= value; } }
        /// <summary>
        /// Notifies the message.
        /// </summary>
        /// <param name="messageHandle">Message.</param>
        protected void NotifyMessage(nint messageHandle)
        {
            // The raw handle is turned into a message object first, so both overloads share the
            // same filtering.
            bpetsl message = bpetgm.granju(messageHandle);
            this.NotifyMessage(message);
        }
        /// <summary>
        /// Notifies the message.
        /// </summary>
        /// <param name="message">Message.</param>
        protected void NotifyMessage(bpetsl message)
        {
            EventHandler<bpetrs> handler = messageReceived;
            // With no subscribers, return before the type test; unheard messages are dropped.
            if (handler == default(EventHandler<bpetrs>))
            {
                return;
            }
            // Only bpettd messages reach subscribers; any other kind, including null, is silently
            // ignored.
            bpettd specialMessage = message as bpettd;
            if (specialMessage != default(bpettd))
            {
                messageReceived(this, new bpetrs(specialMessage));
            }
        }
    }
}
