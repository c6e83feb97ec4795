/*
 * Stores iodhnm values in an iodgwf built with iodiil.agynah(6), and when visited passes the
 * result of its jvvsyd call to tblinl.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal sealed class PrimaryValuesCommand : iodhfk, iodgyp
	{
		private readonly iodgwf _values;

		public PrimaryValuesCommand(params iodhnm[] values)
		{
			// The cast selects the IEnumerable constructor overload for the array.
			this._values = new iodgwf((IEnumerable<iodhnm>)values, iodiil.agynah(6));
		}

		public PrimaryValuesCommand(IEnumerable<iodhnm> values)
		{
			this._values = new iodgwf(values, iodiil.agynah(6));
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblinl(this._values.jvvsyd());
			}
		}
	}
}
