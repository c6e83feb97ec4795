/*
 * Compares iodhvh records for hashed collections, delegating equality to iodhvh.gsnuxd and hashing
 * to each instance's yoliui.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class RecordEqualityComparer : IEqualityComparer<iodhvh>
	{
		public bool Equals(iodhvh x, iodhvh y)
		{
			return iodhvh.gsnuxd(x, y);
		}

		public int GetHashCode(iodhvh obj)
		{
			// A null record is not dereferenced; it gets the value of iodiil.agynah(1) as its
			// hash.
			if ((obj == null ? 0 : 1) == 0)
			{
				return iodiil.agynah(1);
			}
			return obj.yoliui();
		}
	}
}
