/*
 * Writes an object's content into a memory buffer and then records the buffer's length as an
 * entry. The constructor first writes a header chosen by format.pjknfm, then up to four sections
 * taken from the iodgny arguments. When iodgfi.uxkilc is set, all writes pass through an iodgeq
 * wrapper keyed from the third argument. The wrapper is finished before the length is read, and
 * sgoljr decides whether the extra sgokrg entry is added.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class iodgoa : iodgqr
	{
		internal iodgoa(iodgny first, iodgny second, iodgny third, iodgny fourth, iodggq format)
		{
			byte[] array = default(byte[]);
			Stream stream = null;
			sgoljw = new MemoryStream();
			// When the wrapper is used, sgoljr is set from agynah(0), and every later write goes
			// through the wrapper into sgoljw. Otherwise writes land in sgoljw directly.
			if (iodgfi.uxkilc)
			{
				sgoljr = iodiil.agynah(0) != 0;
				stream = new iodgeq(sgoljw, third.ysfyeo.fuaiqi);
			}
			else
			{
				stream = sgoljw;
			}
			// Each of the three handled kinds writes its opening bytes, one or two format values
			// converted to bytes, and the shared closing sgokgd. Any other kind writes no header.
			int kind = format.pjknfm;
			if (kind == iodiil.agynah(56))
			{
				stream.Write(sgokgc, iodiil.agynah(1), sgokgc.Length);
				array = iodgfk.bdjutg(iodgme.pnebgb(format.wfwdtu));
				stream.Write(array, iodiil.agynah(1), array.Length);
				stream.WriteByte((byte)iodiil.agynah(44));
				stream.WriteByte((byte)iodiil.agynah(85));
				stream.Write(sgokgd, iodiil.agynah(1), sgokgd.Length);
			}
			else if (kind == iodiil.agynah(57))
			{
				stream.Write(sgokga, iodiil.agynah(1), sgokga.Length);
				array = iodgfk.bdjutg(iodgme.pnebgb(format.wfwdtt));
				stream.Write(array, iodiil.agynah(1), array.Length);
				stream.WriteByte((byte)iodiil.agynah(44));
				array = iodgfk.bdjutg(iodgme.pnebgb(format.wfwdtu));
				stream.Write(array, iodiil.agynah(1), array.Length);
				stream.Write(sgokgd, iodiil.agynah(1), sgokgd.Length);
			}
			else if (kind == iodiil.agynah(54))
			{
				stream.Write(sgokgb, iodiil.agynah(1), sgokgb.Length);
				stream.WriteByte((byte)iodiil.agynah(85));
				stream.WriteByte((byte)iodiil.agynah(44));
				array = iodgfk.bdjutg(iodgme.pnebgb(format.wfwdtt));
				stream.Write(array, iodiil.agynah(1), array.Length);
				stream.Write(sgokgd, iodiil.agynah(1), sgokgd.Length);
			}
			// A section is written only when its ysfyei exceeds agynah(1), except the third, which
			// is written whenever it is not null. The first three are framed by sgokge and sgokfz,
			// and the fourth is written bare.
			if (first.ysfyei > iodiil.agynah(1))
			{
				stream.Write(sgokge, iodiil.agynah(1), sgokge.Length);
				first.ysfyel.pnebgg(stream);
				stream.Write(sgokfz, iodiil.agynah(1), sgokfz.Length);
			}
			if (second.ysfyei > iodiil.agynah(1))
			{
				stream.Write(sgokge, iodiil.agynah(1), sgokge.Length);
				second.ysfyel.pnebgg(stream);
				stream.Write(sgokfz, iodiil.agynah(1), sgokfz.Length);
			}
			if (third != null)
			{
				stream.Write(sgokge, iodiil.agynah(1), sgokge.Length);
				third.ysfyel.pnebgg(stream);
				stream.Write(sgokfz, iodiil.agynah(1), sgokfz.Length);
			}
			if (fourth.ysfyei > iodiil.agynah(1))
			{
				fourth.ysfyel.pnebgg(stream);
			}
			if (stream is iodgeq)
			{
				((iodgeq)stream).ubrqld();
			}
			// The length is read from sgoljw only after ubrqld has run on the wrapper.
			rrvgvv(iodgph.sgokvk, new iodgpk((float)sgoljw.Length));
			if (sgoljr)
			{
				rrvgvv(iodgph.sgokrg, iodgph.sgokrv);
			}
		}

		/// <summary>
		/// Byte sequences built once per type and shared by all instances. sgokge and sgokfz frame
		/// sections, sgokga, sgokgb and sgokgc open headers, and sgokgd closes every header.
		/// </summary>
		internal static byte[] sgokfz = iodgfk.bdjutg(iodiio.agynar("𜜥息\x03a7鿪ᦪ㞵恭储\u0378䧰摳厚\u0378䧰摳厚\u0378䜣厚\u0378䧰摳厚\u0378息𪜡", 61508));

		internal static byte[] sgokga = iodgfk.bdjutg(iodiio.agynar("", 57432));

		internal static byte[] sgokgb = iodgfk.bdjutg(iodiio.agynar("", 62876));

		internal static byte[] sgokgc = iodgfk.bdjutg(iodiio.agynar("0\u23E2\u27BA\u2F11ᇺᇨ🫤\u23EC目禚钟鱯鞫\x007f恭˵豭苓", 63400));

		internal static byte[] sgokgd = iodgfk.bdjutg(iodiio.agynar("", 58056));

		internal static byte[] sgokge = iodgfk.bdjutg(iodiio.agynar("", 57588));
	}
}
