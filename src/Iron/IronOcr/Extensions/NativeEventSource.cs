/*
 * Converts a native handle into an event object and passes it to subscribers, but only when that
 * object is the expected subtype.
 */
using System;

namespace IronOcr.Extensions
{
	internal abstract class NativeEventSource
	{
		public event EventHandler<iodhhl> NativeEventRaised;

		protected void RaiseNativeEvent(nint handle)
		{
			iodhie nativeEvent = iodgzo.bwdtik(handle);
			RaiseEvent(nativeEvent);
		}

		protected void RaiseEvent(iodhie nativeEvent)
		{
			// Copying the delegate first keeps a concurrent unsubscribe from nulling it between
			// check and call.
			EventHandler<iodhhl> handler = this.NativeEventRaised;
			if (handler == null)
			{
				return;
			}
			// Other event types are dropped silently.
			iodhiw matchingEvent = nativeEvent as iodhiw;
			if (matchingEvent != null)
			{
				handler(this, new iodhhl(matchingEvent));
			}
		}
	}
}
