/*
 * Exposes fourteen read-only static iodewc values, thirteen of them taken from iodfcq members and
 * one built here.
 */
namespace IronOcr.Extensions;

/// <summary>
/// Being abstract, the class cannot itself be instantiated, so its values are read through the
/// type.
/// </summary>
internal abstract class iodfft {
	/// <summary>
	/// Each iodfcq member is read once, when the static fields of iodfft are initialized.
	/// </summary>
	public static readonly iodewc  oeimsi = iodfcq.mllwuz;
	public static readonly iodewc  oeimsj = iodfcq.mllwva;
	public static readonly iodewc  oeimsk = iodfcq.mllwvb;
	public static readonly iodewc  oeimsl = iodfcq.mllwvc;
	public static readonly iodewc  oeimsm = iodfcq.mllwvd;
	public static readonly iodewc  oeimsn = iodfcq.mllwve;
	public static readonly iodewc  oeimso = iodfcq.mllwvf;
	public static readonly iodewc  oeimsp = iodfcq.mllwvg;
	public static readonly iodewc  oeimsq = iodfcq.mllwvh;
	public static readonly iodewc  oeimsr = iodfcq.mllwvi;
	public static readonly iodewc  oeimss = iodfcq.mllwvj;
	public static readonly iodewc  oeimst = iodfcq.mllwvk;
	public static readonly iodewc  oeimsu = iodfcq.mllwvl;
	/// <summary>
	/// Unlike the others, this value is a new iodewc built from the string that iodiio.agynar
	/// returns.
	/// </summary>
	public static readonly iodewc  oeimsv = new iodewc(iodiio.agynar("", 59871));
}
