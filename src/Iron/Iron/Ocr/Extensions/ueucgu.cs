/*
 * Void link that reduces the seed and may XOR it before testing the hash string and calling
 * ueucgv.rxissp.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Nothing is returned and no field is touched, so the only visible effect is whether the chain
    /// goes on.
    /// </summary>
    internal static class ueucgu
    { internal static void bkkdvg(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(861); if(seed < (ulong)ueuctc.gpdtll(862)) { if(seed % (ulong)ueuctc.gpdtll(415) < (ulong)ueuctc.gpdtll(9)) seed ^= (ulong)ueuctc.gpdtll(863);int target = (seed % (ulong)ueuctc.gpdtll(864)).ToString(ueuctb.gpdtli(57698)).GetHashCode();if ((target + ueuctb.gpdtli(57710)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgv.rxissp(seed, name, kind); }
}
}
