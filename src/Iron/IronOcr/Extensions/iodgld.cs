/*
 * Writes a fixed byte layout to a stream, driven by the state that irxjpl.ritapu() returns. xrmycz
 * picks a byte block by a numeric kind and then writes the shared blocks, one single byte and the
 * data array from amcuxa(). When amcuxc() is true, it adds a trailer followed by the inherited
 * iodgid.irxjpj bytes. All byte blocks are static tables that the static constructor builds once,
 * before any instance is used.
 */
using System.IO;
using IronOcr.Extensions;
namespace IronOcr.Extensions
{
	internal sealed class iodgld : iodgid
	{
		private static readonly byte[] kindTwoBytes;

		private static readonly byte[] commonBytes;

		private static readonly byte[] kindFourBytes;

		private static readonly byte[] dataPrefixBytes;

		private static readonly byte[] trailerBytes;

		private static readonly byte[] extraKindBytes;

		private static readonly byte[] kindOneBytes;

		public iodgld(iodgkv context)
			: base(context)
		{
		}

		/// <summary>
		/// Left empty, so calling it writes nothing; xrmycz does the writing.
		/// </summary>
		public override void xrmycy(Stream output)
		{
		}

		public void xrmycz(Stream output)
		{
			// Nothing from the first section is written unless amcuxf() is true; the trailer check
			// below runs either way.
			if (irxjpl.ritapu().amcuxf())
			{
				int kind = (int)irxjpl.ritapu().amcuxb();
				// The kind is shifted by iodiil.agynah(0) before matching, so each case label is a
				// distance from that base value rather than the raw kind.
				switch (kind - iodiil.agynah(0))
				{
				case 0:
					output.Write(kindOneBytes, iodiil.agynah(1), kindOneBytes.Length);
					break;
				case 1:
					output.Write(kindTwoBytes, iodiil.agynah(1), kindTwoBytes.Length);
					break;
				// This kind writes no kind-specific block and goes straight on to the common
				// bytes.
				case 2:
					break;
				case 3:
					output.Write(kindFourBytes, iodiil.agynah(1), kindFourBytes.Length);
					break;
				default:
					// Any other kind writes a block only when it equals iodiil.agynah(9), and then
					// writes two blocks: the kind-two bytes followed by the extra bytes.
					if (kind == iodiil.agynah(9))
					{
						output.Write(kindTwoBytes, iodiil.agynah(1), kindTwoBytes.Length);
						output.Write(extraKindBytes, iodiil.agynah(1), extraKindBytes.Length);
					}
					break;
				}
				// The common bytes, the single byte and the data prefix follow every kind, so they
				// always come after the kind-specific bytes and before the data.
				output.Write(commonBytes, iodiil.agynah(1), commonBytes.Length);
				output.WriteByte((byte)iodiil.agynah(143));
				output.Write(dataPrefixBytes, iodiil.agynah(1), dataPrefixBytes.Length);
				byte[] data = irxjpl.ritapu().amcuxa();
				output.Write(data, iodiil.agynah(1), data.Length);
			}
			// The trailer depends only on amcuxc(), so it can be written even when the first
			// section was skipped.
			if (irxjpl.ritapu().amcuxc())
			{
				output.Write(trailerBytes, iodiil.agynah(1), trailerBytes.Length);
				output.Write(iodgid.irxjpj, iodiil.agynah(1), iodgid.irxjpj.Length);
			}
		}

		/// <summary>
		/// Each table is decoded by iodgfk.bdjutg from a string that iodiio.agynar returns for its
		/// number. The tables never change after this.
		/// </summary>
		static iodgld()
		{
			kindTwoBytes = iodgfk.bdjutg(iodiio.agynar("", 63148));
			kindOneBytes = iodgfk.bdjutg(iodiio.agynar("", 58116));
			kindFourBytes = iodgfk.bdjutg(iodiio.agynar("", 59050));
			extraKindBytes = iodgfk.bdjutg(iodiio.agynar("", 60166));
			trailerBytes = iodgfk.bdjutg(iodiio.agynar("", 59021));
			commonBytes = iodgfk.bdjutg(iodiio.agynar("", 61453));
			dataPrefixBytes = iodgfk.bdjutg(iodiio.agynar("", 57432));
		}
	}
}
