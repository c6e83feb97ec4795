/*
 * Lets hash-based collections compare safrdy items by passing equality and hashing to safrdy's own
 * methods.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal sealed class ItemEqualityComparer : IEqualityComparer<safrdy>
	{
		public bool Equals(safrdy x, safrdy y)
		{
			return safrdy.txtgui(x, y);
		}

		public int GetHashCode(safrdy obj)
		{
			// Null gets the value of safrrc.hkaley(2) rather than calling wapfav on it.
			return ((obj == null) ? safrrc.hkaley(2) : obj.wapfav());
		}
	}
}
