/*
 * One link in a chain of checks. It reduces the seed, then either answers locally with a message
 * that includes the seed, or passes the reduced seed to iodftg<T>.cdyfnk together with the other
 * arguments, which are left unchanged.
 */
using System;
using System.Linq;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class iodftf<T> where T : iodftd, new()
	{
		internal static bool ufeoyk(ulong seed, string value, string name, Assembly assembly, out string message)
		{
			// The modulo runs first, so every comparison below, and the value passed on, uses the
			// reduced seed.
			seed %= (ulong)iodiil.agynah(3015);
			if (seed >= (ulong)iodiil.agynah(3016))
			{
				return iodftg<T>.cdyfnk(seed, value, name, assembly, out message);
			}
			// For some residues the seed is XORed with a constant, which changes both the hashed
			// remainder and the seed shown in the message.
			if (seed % (ulong)iodiil.agynah(2845) < (ulong)iodiil.agynah(9))
			{
				seed ^= (ulong)iodiil.agynah(3017);
			}
			ulong remainder = seed % (ulong)iodiil.agynah(3018);
			int hash = remainder.ToString(iodiio.agynar("8B06BE8317B9E38ECF4FEA-0F2D3F", 59276)).GetHashCode();
			// This counts the characters of the hash's decimal text plus a suffix. A negative hash
			// adds a minus sign, so -123 gives four characters before the suffix.
			if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("", 58135))) < iodiil.agynah(6))
			{
				message = string.Format(iodiio.agynar("", 63622), seed);
				return iodiil.agynah(1) != 0;
			}
			return iodftg<T>.cdyfnk(seed, value, name, assembly, out message);
		}
	}
}
