/*
 * Continues the chain with its own modulus and XOR values before calling ueuchh.xoytom.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The early return leaves no trace, since this method has no result and no out parameter.
    /// </summary>
    internal static class ueuchg
    { internal static void dvjfcx(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(912); if(seed < (ulong)ueuctc.gpdtll(913)) { if(seed % (ulong)ueuctc.gpdtll(914) < (ulong)ueuctc.gpdtll(21)) seed ^= (ulong)ueuctc.gpdtll(915);int target = (seed % (ulong)ueuctc.gpdtll(388)).ToString(ueuctb.gpdtli(58227)).GetHashCode();if ((target + ueuctb.gpdtli(58237)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueuchh.xoytom(seed, name, kind); }
}
}
