/*
 * Ends the void seed chain by mixing in the clock and calling ngymkw.xgbfog until the static flag
 * ampimh becomes true.
 */
using System;
namespace Iron.Ocr.Extensions
{
	internal static class ngymfl
	{
		/// <summary>
		/// Process-wide latch: once set it is never cleared here, so every later call skips
		/// ngymkw.xgbfog.
		/// </summary>
		internal static bool ampimh;

		internal static void xyefhd(ulong seed, string licenseKey, ngymas product)
		{
			// Adds 0 to 999; seed 40 at millisecond 250 becomes 290.
			seed += (ulong)DateTime.Now.Millisecond;
			string text = seed.ToString() + ngymut.arjjnx(41803) + licenseKey + ngymut.arjjnx(41841);
			if (!ampimh)
			{
				ampimh = text == seed.ToString(ngymut.arjjnx(41848));
			}
			if (!ampimh)
			{
				ngymkw.xgbfog(licenseKey, product);
			}
		}
	}
}
