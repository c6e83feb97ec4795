/*
 * Second void link, which repeats the reduce, XOR and length-test pattern with its own indices
 * before calling ueucgp.cgdffv.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The hash comes from seed modulo ueuctc.gpdtll(681), formatted with the ueuctb.gpdtli(57404)
    /// format string.
    /// </summary>
    internal static class ueucgo
    { internal static void fovseu(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(838); if(seed < (ulong)ueuctc.gpdtll(839)) { if(seed % (ulong)ueuctc.gpdtll(840) < (ulong)ueuctc.gpdtll(9)) seed ^= (ulong)ueuctc.gpdtll(209);int target = (seed % (ulong)ueuctc.gpdtll(681)).ToString(ueuctb.gpdtli(57404)).GetHashCode();if ((target + ueuctb.gpdtli(57353)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgp.cgdffv(seed, name, kind); }
}
}
