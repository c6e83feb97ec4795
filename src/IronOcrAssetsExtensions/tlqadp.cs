/*
 * Wraps tlqarw items in a tlqacq built with tlqbmv.cxgscu(5); each application to a non-null
 * target calls epdymp() anew and passes the result to yhwwlm.
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqadp : tlqajx, tlqaez
	{
		private readonly tlqacq values;

		public tlqadp(params tlqarw[] items)
		{
			values = new tlqacq(items, tlqbmv.cxgscu(5));
		}

		public tlqadp(System.Collections.Generic.IEnumerable<tlqarw> items)
		{
			values = new tlqacq(items, tlqbmv.cxgscu(5));
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target != null)
			{
				target.yhwwlm(values.epdymp());
			}
		}
	}
}
