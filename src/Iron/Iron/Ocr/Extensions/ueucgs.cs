/*
 * Continues the void chain: reduce, conditional XOR, hash-length check, then a call to
 * ueucgt.qgagnk.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// This link only forwards name and kind and never reads them, so only the seed influences the
    /// branch taken here.
    /// </summary>
    internal static class ueucgs
    { internal static void gxpdro(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(852); if(seed < (ulong)ueuctc.gpdtll(853)) { if(seed % (ulong)ueuctc.gpdtll(261) < (ulong)ueuctc.gpdtll(8)) seed ^= (ulong)ueuctc.gpdtll(854);int target = (seed % (ulong)ueuctc.gpdtll(855)).ToString(ueuctb.gpdtli(57535)).GetHashCode();if ((target + ueuctb.gpdtli(57531)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgt.qgagnk(seed, name, kind); }
}
}
