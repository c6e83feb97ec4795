/*
 * Writer for iodgfb sources. It copies yteanu into secondText and yteant into firstText, and it
 * builds three byte arrays once from looked-up strings.
 */
namespace IronOcr.Extensions
{
	internal sealed partial class iodgig : iodgid
	{
		private static readonly byte[] firstBytes;

		private static readonly byte[] secondBytes;

		private static readonly byte[] thirdBytes;

		private readonly string firstText = string.Empty;

		private readonly string secondText = string.Empty;

		public iodgig(iodgkv context, iodgfb source)
			: base(context)
		{
			secondText = source.yteanu;
			firstText = source.yteant;
		}

		static iodgig()
		{
			firstBytes = iodgfk.bdjutg(iodiio.agynar("", 59298));
			secondBytes = iodgfk.bdjutg(iodiio.agynar("", 62144));
			thirdBytes = iodgfk.bdjutg(iodiio.agynar("", 62327));
		}
	}
}
