/*
 * Applies a copied list of tlqakb items to a tlqaar target as one bracketed run: yhwwlj, each item
 * in list order, then yhwwku.
 */
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqadm : tlqajx, tlqaez
	{
		private readonly List<tlqakb> items;

		public IEnumerable<tlqakb> gdyfgi
		{
			get
			{
				return items;
			}
		}

		public tlqadm(params tlqakb[] items)
		{
			this.items = new List<tlqakb>(items);
		}

		public tlqadm(IEnumerable<tlqakb> items)
		{
			this.items = new List<tlqakb>(items);
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target == null)
			{
				return;
			}
			target.yhwwlj();
			// Each item must implement tlqaez, or the cast throws after yhwwlj has run and before
			// yhwwku.
			foreach (tlqakb item in items)
			{
				((tlqaez)(object)item).yuqare(target);
			}
			target.yhwwku();
		}
	}
}
