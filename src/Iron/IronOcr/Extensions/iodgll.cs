/*
 * Writes a held string to a stream as the bytes that iodgfk.bdjutg produces; gxxxbr is a shared
 * instance built once in the static constructor.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class iodgll  : iodgic

	{
		public static readonly iodgll gxxxbr;

		private readonly string text;

		static iodgll()
		{
			gxxxbr = new iodgll(iodiio.agynar("", 58132));
		}

		public iodgll(string value)
		{
			text = value;
		}

		public override void xrmycy(Stream stream)
		{
			byte[] array = iodgfk.bdjutg(text);
			stream.Write(array, iodiil.agynah(1), array.Length);
		}
	}
}
