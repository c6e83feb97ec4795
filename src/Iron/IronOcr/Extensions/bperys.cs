/*
 * Exception of the bperyt kind, built with a fixed bpesfx code, that carries a sequence of bpesbj
 * items and exposes it unchanged through tpykvn.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal sealed class bperys : bperyt
	{
		private IEnumerable<bpesbj> items;

		public IEnumerable<bpesbj> tpykvn
		{
			get
			{
				return items;
			}
		}

		public bperys(IEnumerable<bpesbj> items)
			: base((bpesfx)bpeusp.vskuhm(105))
		{
			int check = items != null ? bpeusp.vskuhm(0) : bpeusp.vskuhm(2);
			if (check == 0)
			{
				throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60815), bpeusp.vskuhm(106)));
			}
			// The sequence is kept by reference and is not enumerated here.
			this.items = items;
		}
	}
}
