/*
 * Wraps tlqarw items in a tlqacq built with tlqbmv.cxgscu(5), and for a non-null tlqaar target
 * passes its epdymp() result to yhwwll.
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqado : tlqajx, tlqaez
	{
		private readonly tlqacq values;

		public tlqado(params tlqarw[] items)
		{
			values = new tlqacq(items, tlqbmv.cxgscu(5));
		}

		public tlqado(System.Collections.Generic.IEnumerable<tlqarw> items)
		{
			values = new tlqacq(items, tlqbmv.cxgscu(5));
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target != null)
			{
				target.yhwwll(values.epdymp());
			}
		}
	}
}
