/*
 * Writer that emits a freshly built byte sequence in xhomjz and, in xhomka, writes its constructor
 * string through gxxxbg.ritapr.
 */
using System.IO;

namespace IronOcr.Extensions;

internal sealed class iodgkr : iodgkp
{
	private const string gxxxbi = "TOC \\\\f \\\\h \\\\u \\\\o \"1-5\" ";

	private readonly string gxxxbj = iodiio.agynar("", 58346);

	public iodgkr(string ahof)
		: base((iodgkv)null, new iodgfn())
	{
		gxxxbj = ahof;
	}

	protected override void xhomjz(Stream blmd)
	{
		byte[] array = iodgfk.bdjutg(iodiio.agynar("", 59661));
		blmd.Write(array, iodiil.agynah(1), array.Length);
	}

	/// <summary>
	/// The constructor leaves gxxxbg null, so xhomjx must set it before this runs.
	/// </summary>
	protected override void xhomka(Stream blmj)
	{
		gxxxbg.ritapr(blmj, gxxxbj, iodiil.agynah(0) != 0, iodiil.agynah(0) != 0);
	}
}
