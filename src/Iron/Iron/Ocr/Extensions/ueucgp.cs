/*
 * Reduces the seed, applies the conditional XOR, and either stops or forwards the adjusted seed to
 * ueucgq.yfomto.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The XOR happens only when seed modulo ueuctc.gpdtll(688) is below ueuctc.gpdtll(8), which is
    /// checked after the first reduction.
    /// </summary>
    internal static class ueucgp
    { internal static void cgdffv(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(841); if(seed < (ulong)ueuctc.gpdtll(842)) { if(seed % (ulong)ueuctc.gpdtll(688) < (ulong)ueuctc.gpdtll(8)) seed ^= (ulong)ueuctc.gpdtll(843);int target = (seed % (ulong)ueuctc.gpdtll(575)).ToString(ueuctb.gpdtli(57360)).GetHashCode();if ((target + ueuctb.gpdtli(57576)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgq.yfomto(seed, name, kind); }
}
}
