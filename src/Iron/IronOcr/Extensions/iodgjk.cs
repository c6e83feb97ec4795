/*
 * Sealed subtype of iodgjj whose fixed message comes from iodiio.agynar.
 */
using System;

namespace IronOcr.Extensions
{
	[Serializable]
	internal sealed class iodgjk : iodgjj
	{
		public iodgjk()
			: base(iodiio.agynar("", 62566))
		{
		}
	}
}
