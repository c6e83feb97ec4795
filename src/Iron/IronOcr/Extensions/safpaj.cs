/*
 * Event arguments that pair a safpbo item with an exception, both fixed at construction.
 */
using System;

namespace IronOcr.Extensions {
	internal sealed class safpaj : EventArgs {
		private readonly safpbo item;
		private readonly Exception error;

		public safpbo Item => item;

		public Exception Error => error;

		public safpaj(safpbo item, Exception error) {
			this.item = item;
			this.error = error;
		}
	}
}
