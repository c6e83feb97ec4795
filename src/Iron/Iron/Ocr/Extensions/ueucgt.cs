/*
 * Applies its own modulus and XOR constants to the seed, then either returns or passes it to
 * ueucgu.bkkdvg.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The arithmetic is on ulong in an unchecked context, so XOR and modulus keep the seed within
    /// 64 bits without throwing.
    /// </summary>
    internal static class ueucgt
    { internal static void qgagnk(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(856); if(seed < (ulong)ueuctc.gpdtll(857)) { if(seed % (ulong)ueuctc.gpdtll(858) < (ulong)ueuctc.gpdtll(9)) seed ^= (ulong)ueuctc.gpdtll(859);int target = (seed % (ulong)ueuctc.gpdtll(860)).ToString(ueuctb.gpdtli(57474)).GetHashCode();if ((target + ueuctb.gpdtli(57700)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgu.bkkdvg(seed, name, kind); }
}
}
