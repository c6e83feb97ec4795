/*
 * Turns native message handles into managed events: a handle is converted by safqez.cqwsqd into a
 * safqqy, and only safqrq messages are wrapped in safqqf and raised to MessageReceived
 * subscribers.
 */
using System;
using System.Runtime.CompilerServices;
namespace IronOcr.Extensions
{
    internal abstract class NativeEventSource
    {
        /// <summary>
        /// The event handlers.
        /// </summary>
        private EventHandler<safqqf> messageReceived;

        /// <summary>
        /// Occurs when a message is received.
        /// </summary>
        public event EventHandler<safqqf> MessageReceived
        {
            add
            {
                messageReceived += value;

            }

            remove
            {
                messageReceived -= value;

            }
        }



        /// <summary>
        /// Rise the event.
        /// </summary>
        protected void OnMessage(IntPtr handle)
        {
            // The handle is converted here, then passed to the typed overload for filtering and
            // dispatch.
            safqqy message = safqez.cqwsqd(handle);

            OnMessage(message);

        }

        /// <summary>
        /// Rise the event.
        /// </summary>
        protected void OnMessage(safqqy message)
        {
            EventHandler<safqqf> handler = messageReceived;


            // With no subscribers, the message is dropped before any type check.
            if (handler != null)
            {

                // Messages that are not safqrq fail this cast and raise no event.
                safqrq typedMessage = message as safqrq;

                if (typedMessage != null)
                {


                    messageReceived(this, new safqqf(typedMessage));


                    return;

                }


            }

        }
    }
}
