/*
 * Converts a native handle into a message via ugsxon.gqbpnr and raises MessageReceived, wrapped in
 * ugsxzt, only for ugsybe messages.
 */
namespace IronOcr.Extensions
{
    abstract class NativeMessageSource
    {
        public event System.EventHandler<ugsxzt> MessageReceived;

        protected void OnNativeMessage(System.IntPtr handle)
        {
            ugsyam message = ugsxon.gqbpnr(handle);
            this.OnMessage(message);
        }

        protected void OnMessage(ugsyam message)
        {
            var eventHandler = this.MessageReceived;

            if (eventHandler == null)
            {
                return;
            }

            // Any other message type is dropped silently, even when subscribers exist.
            if (message is ugsybe ponQuote)
            {
                this.MessageReceived(this, new ugsxzt(ponQuote));
            }
        }
    }
}
