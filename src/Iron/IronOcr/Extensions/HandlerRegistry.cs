/*
 * Looks up a handler by key in a Hashtable, falling back to a fixed default entry, and returns
 * null if the lookup throws.
 */
using System.Collections;

namespace IronOcr.Extensions
{
	internal sealed partial class HandlerRegistry
	{
		public iodgjz FindHandler(string key)
		{
			try
			{
				bool flag = this.handlers.ContainsKey(key);
				if (flag)
				{
					return (iodgjz)this.handlers[key];
				}
				return (iodgjz)this.handlers[iodiio.agynar(string.Empty, 58090)];
			}
			catch
			{
			}
			return null;
		}

		private readonly Hashtable handlers;
	}
}
