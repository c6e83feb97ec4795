/*
 * Fourth link of the chain, built like the three before it. It reduces the seed modulo a constant,
 * applies a conditional XOR, and then either returns a formatted message or hands the current seed
 * to iodftk<T>.ekcgpi.
 */
using System;
using System.Linq;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class iodftj<T> where T : iodftd, new()
	{
		internal static bool hvemer(ulong seed, string value, string name, Assembly assembly, out string message)
		{
			seed %= (ulong)iodiil.agynah(3032);
			// As in the earlier links, a large reduced seed goes straight to the next step without
			// any hashing.
			if (seed >= (ulong)iodiil.agynah(3033))
			{
				return iodftk<T>.ekcgpi(seed, value, name, assembly, out message);
			}
			if (seed % (ulong)iodiil.agynah(3034) < (ulong)iodiil.agynah(2))
			{
				seed ^= (ulong)iodiil.agynah(3035);
			}
			// The remainder is the only value that is hashed. The seed itself is kept for the
			// message and for forwarding.
			ulong remainder = seed % (ulong)iodiil.agynah(318);
			int hash = remainder.ToString(iodiio.agynar("c9a7645d8a30bf4f97a3fd9379d31d8c", 62269)).GetHashCode();
			if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("hAdfACdC6", 60450))) < iodiil.agynah(6))
			{
				// String.Format puts the current seed into the format string's placeholder.
				message = string.Format(iodiio.agynar("540d6d0d1bb6fd8a5cb5720Xab6XbFfDB08b33a3dee", 62883), seed);
				return iodiil.agynah(1) != 0;
			}
			return iodftk<T>.ekcgpi(seed, value, name, assembly, out message);
		}
	}
}
