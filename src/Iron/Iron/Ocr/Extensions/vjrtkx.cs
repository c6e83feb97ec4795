/*
 * Starts the void chain by calling vjrtky.hvjxpd with a fixed seed taken from xybvfi(431).
 */
namespace Iron.Ocr.Extensions
{
    internal static class vjrtkx
    {
        public static void rlyrbn(string key, vjrthw kind)
        {ulong n = (ulong)vjruap.xybvfi(431);
vjrtky.hvjxpd(n, key, kind);
}
	}
}
