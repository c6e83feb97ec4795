/*
 * Ends the bool chain: after adding the current millisecond (0 to 999) to the seed, it returns
 * lnabdo.iciglu(1) != 0 when tppdvs is set, or else the result of lnaawa.xdqhbl.
 */
using System;

namespace Iron.Ocr.Extensions;

internal static class lnaaro
{
	/// <summary>
	/// This static flag is shared by every call, and once it is set lnaawa.xdqhbl is no longer
	/// reached.
	/// </summary>
	internal static bool tppdvs;

	internal static bool ogbdcx(ulong seed, string licenseKey, lnaalw product)
	{
		seed += (ulong)DateTime.Now.Millisecond;
		string text = seed + string.Format(lnabdn.iciglr(46724), (object)licenseKey, (object)seed.GetHashCode());
		if (!tppdvs)
		{
			tppdvs = text == seed.ToString(lnabdn.iciglr(46742));
		}
		if (tppdvs)
		{
			string text2 = string.Format(lnabdn.iciglr(46744), (object)seed.GetHashCode());
			text2.Substring(lnabdo.iciglu(0), text2.Length - lnabdo.iciglu(1));
			return lnabdo.iciglu(1) != 0;
		}
		return lnaawa.xdqhbl(licenseKey, product);
	}
}
