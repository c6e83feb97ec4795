/*
 * Another void link of the same shape that continues to ueucgr.ulonov unless the hash-length test
 * returns early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Adding the int to a string with + turns the hash into its decimal text, which the length
    /// test then counts.
    /// </summary>
    internal static class ueucgq
    { internal static void yfomto(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(844); if(seed < (ulong)ueuctc.gpdtll(845)) { if(seed % (ulong)ueuctc.gpdtll(846) < (ulong)ueuctc.gpdtll(7)) seed ^= (ulong)ueuctc.gpdtll(847);int target = (seed % (ulong)ueuctc.gpdtll(299)).ToString(ueuctb.gpdtli(57585)).GetHashCode();if ((target + ueuctb.gpdtli(57556)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgr.ulonov(seed, name, kind); }
}
}
