/*
 * Compares tlqazr items for hashed collections, passing equality to tlqazr.yxquyj and hashing to
 * each item's yxqvag.
 */
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
	internal sealed class ItemEqualityComparer : IEqualityComparer<tlqazr>
	{
		public bool Equals(tlqazr x, tlqazr y)
		{
			return tlqazr.yxquyj(x, y);
		}

		public int GetHashCode(tlqazr obj)
		{
			if (obj != null)
			{
				return obj.yxqvag();
			}
			// A null item cannot call yxqvag, so its hash comes from tlqbmv.cxgscu(1) instead.
			return tlqbmv.cxgscu(1);
		}
	}
}
