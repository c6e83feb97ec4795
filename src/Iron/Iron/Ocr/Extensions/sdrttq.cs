/*
 * Public entry point that starts the void check chain at sdrttr.ypjkjz with a seed taken from
 * table index 359.
 */
namespace Iron.Ocr.Extensions;

internal static class sdrttq
{
	public static void snbnix(string value, sdrtqp kind)
	{
		ulong seed = (ulong)sdruhn.aaxlig(359);
		sdrttr.ypjkjz(seed, value, kind);
	}
}
