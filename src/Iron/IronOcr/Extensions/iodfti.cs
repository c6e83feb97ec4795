/*
 * Third link of the chain. It reduces the seed modulo its own constant, optionally XORs it, and
 * checks the length of the text of a string hash. A short result ends the call here; otherwise the
 * current seed goes on to iodftj<T>.hvemer.
 */
using System;
using System.Linq;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class iodfti<T> where T : iodftd, new()
	{
		internal static bool phtjlm(ulong seed, string value, string name, Assembly assembly, out string message)
		{
			seed %= (ulong)iodiil.agynah(3028);
			// A large reduced seed forwards immediately, so no message is set at this step.
			if (seed >= (ulong)iodiil.agynah(3029))
			{
				return iodftj<T>.hvemer(seed, value, name, assembly, out message);
			}
			if (seed % (ulong)iodiil.agynah(2809) < (ulong)iodiil.agynah(11))
			{
				// The XOR happens only when the residue test passes, and the remainder below is
				// taken from the changed seed.
				seed ^= (ulong)iodiil.agynah(3030);
			}
			ulong remainder = seed % (ulong)iodiil.agynah(3031);
			int hash = remainder.ToString(iodiio.agynar("1892k5fK6d3e963d5f-341ADBE6CEF2BD029342C9FF0E", 58799)).GetHashCode();
			// ToArray followed by Count is the character count of the concatenated string.
			if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(hash.ToString() + iodiio.agynar("FDCE1CCC4450E33CF", 60113))) < iodiil.agynah(6))
			{
				message = string.Format(iodiio.agynar("843fK9c3m2a97l2253c130b375iceFEe16LbE44BDDhXd3jcFE4WB002E2f0KAe7WDE13b67BB1d-2f26K8b8m952dl3c91c457578iceF3XA-DFFBWWWdC", 61947), seed);
				return iodiil.agynah(1) != 0;
			}
			// Every path that does not return early ends in this forward, and message is then left
			// to the next step.
			return iodftj<T>.hvemer(seed, value, name, assembly, out message);
		}
	}
}
