/*
 * Ends the void chain by calling lnaawa.xdqhbn unless the static aximxh flag is set.
 */
using System;

namespace Iron.Ocr.Extensions;

internal static class lnaaqp
{
	/// <summary>
	/// Nothing here sets this back to false, so once it is true every later call returns at once.
	/// </summary>
	internal static bool aximxh;

	internal static void rajmyi(ulong seed, string licenseKey, lnaalw product)
	{
		seed += (ulong)DateTime.Now.Millisecond;
		string text = seed + lnabdn.iciglr(46275) + licenseKey + lnabdn.iciglr(46281);
		if (!aximxh)
		{
			aximxh = text == seed.ToString(lnabdn.iciglr(46290));
		}
		if (aximxh)
		{
			return;
		}
		lnaawa.xdqhbn(licenseKey, product);
	}
}
