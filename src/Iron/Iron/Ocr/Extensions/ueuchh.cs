/*
 * Reduces the seed, may XOR it, then either stops or forwards the seed, name and kind to
 * ueuchi.hywyow.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Seeds at or above ueuctc.gpdtll(917) after reduction go to the next link without any XOR.
    /// </summary>
    internal static class ueuchh
    { internal static void xoytom(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(916); if(seed < (ulong)ueuctc.gpdtll(917)) { if(seed % (ulong)ueuctc.gpdtll(918) < (ulong)ueuctc.gpdtll(4)) seed ^= (ulong)ueuctc.gpdtll(919);int target = (seed % (ulong)ueuctc.gpdtll(920)).ToString(ueuctb.gpdtli(58180)).GetHashCode();if ((target + ueuctb.gpdtli(58182)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueuchi.hywyow(seed, name, kind); }
}
}
