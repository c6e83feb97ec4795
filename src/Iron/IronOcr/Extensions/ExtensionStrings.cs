/*
 * Exposes six static read-only strings, each assigned once when the class is first used.
 */
namespace IronOcr.Extensions
{
	internal sealed class ExtensionStrings
	{
		public static readonly string Value1;

		public static readonly string Value2;

		public static readonly string Value3;

		public static readonly string Value4;

		public static readonly string Value5;

		public static readonly string Value6;

		public ExtensionStrings()
		{
		}

		static ExtensionStrings()
		{
			// Each field reads hlnbdb through a different iodfdw member, and all six are set
			// before any static field is first read.
			Value1 = iodfdw.tehtjr.hlnbdb;
			Value2 = iodfdw.tehtjy.hlnbdb;
			Value3 = iodfdw.tehtkf.hlnbdb;
			Value4 = iodfdw.tehtjq.hlnbdb;
			Value5 = iodfdw.tehtjx.hlnbdb;
			Value6 = iodfdw.tehtke.hlnbdb;
		}
	}
}
