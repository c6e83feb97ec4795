/*
 * Second link of the chain, built like iodftf with different constants. It reduces the seed, may
 * XOR it, and then either ends with a formatted message or forwards the current seed to
 * iodfti<T>.phtjlm.
 */
using System;
using System.Linq;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class iodfth<T> where T : iodftd, new()
	{
		internal static bool frvujw(ulong seed, string value, string name, Assembly assembly, out string message)
		{
			seed %= (ulong)iodiil.agynah(3023);
			// Seeds at or above the threshold skip the XOR and the hash test entirely.
			if (seed >= (ulong)iodiil.agynah(3024))
			{
				return iodfti<T>.phtjlm(seed, value, name, assembly, out message);
			}
			if (seed % (ulong)iodiil.agynah(3025) < (ulong)iodiil.agynah(21))
			{
				seed ^= (ulong)iodiil.agynah(3026);
			}
			ulong remainder = seed % (ulong)iodiil.agynah(3027);
			// string.GetHashCode can differ between processes on .NET Core, so the length of this
			// hash text, and the branch below, may vary from run to run.
			int hash = remainder.ToString(iodiio.agynar("35B835C153C96DF3EAC3D7-20EE9AA3", 60980)).GetHashCode();
			if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("-0E2A8458665D2EC928A53ED2", 60950))) < iodiil.agynah(6))
			{
				// The message embeds the seed after any XOR, not the value that arrived.
				message = string.Format(iodiio.agynar("73F657D73C18BA7B325F19-3920C4CD", 62452), seed);
				return iodiil.agynah(1) != 0;
			}
			return iodfti<T>.phtjlm(seed, value, name, assembly, out message);
		}
	}
}
