/*
 * Builds an iodgwf from iodhnm values with iodiil.agynah(6), as PrimaryValuesCommand does, but
 * passes the jvvsyd result to tblinm instead of tblinl.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal sealed class SecondaryValuesCommand : iodhfk, iodgyp
	{
		private readonly iodgwf _values;

		public SecondaryValuesCommand(params iodhnm[] values)
		{
			this._values = new iodgwf((IEnumerable<iodhnm>)values, iodiil.agynah(6));
		}

		public SecondaryValuesCommand(IEnumerable<iodhnm> values)
		{
			this._values = new iodgwf(values, iodiil.agynah(6));
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblinm(this._values.jvvsyd());
			}
		}
	}
}
