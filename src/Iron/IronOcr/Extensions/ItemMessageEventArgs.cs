/*
 * Event arguments pairing an item with a message string; both are fixed at construction and
 * exposed only through read-only getters.
 */
using System;

namespace IronOcr.Extensions
{
	internal sealed class ItemMessageEventArgs : EventArgs
	{
		public ItemMessageEventArgs(ugsxza item, string message)
		{
			this.item = item;
			this.message = message;
		}

		public ugsxza Item
		{
			get
			{
				return this.item;
			}
		}

		public string Message
		{
			get
			{
				return this.message;
			}
		}

		private readonly ugsxza item;

		private readonly string message;
	}
}
