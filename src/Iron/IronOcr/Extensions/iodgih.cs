/*
 * Writer derived from iodgim that emits a prefix, an opening, the context's state, its own items
 * and a closing. The prefix is written only when the context's current item exists and is not
 * another iodgih. The opening and closing always bracket the rest.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class iodgih : iodgim
	{
		public iodgih(iodgkv context, iodgff source)
			: base(context, source)
		{
		}

		public override void xrmycy(Stream output)
		{
			iodgia current = irxjpl.ritapv();
			// ritapv is called twice: the null test uses the first result and the type test uses
			// the second.
			if (current != null && !(irxjpl.ritapv() is iodgih))
			{
				byte[] prefix = iodgfk.bdjutg(iodiio.agynar("", 57568));
				output.Write(prefix, iodiil.agynah(1), prefix.Length);
			}
			byte[] opening = iodgfk.bdjutg(iodiio.agynar("", 60976));
			output.Write(opening, iodiil.agynah(1), opening.Length);
			// The context state is written after the opening and before irxjqk and the list items,
			// so it precedes their output.
			irxjpl.ritapt().rbpwax(output);
			if (irxjqk != null)
			{
				irxjqk.xrmycy(output);
			}
			for (int num = iodiil.agynah(1); num < irxjqj.Count; num += iodiil.agynah(0))
			{
				((iodgia)irxjqj[num]).xrmycy(output);
			}
			byte[] closing = iodgfk.bdjutg(iodiio.agynar("", 58685));
			output.Write(closing, iodiil.agynah(1), closing.Length);
		}
	}
}
