/*
 * Reduces and may XOR the seed, then either stops or forwards to ueucgw.weexuo.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// On runtimes that randomize string hashing per process, GetHashCode can differ between runs,
    /// so the branch taken here may vary.
    /// </summary>
    internal static class ueucgv
    { internal static void rxissp(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(865); if(seed < (ulong)ueuctc.gpdtll(866)) { if(seed % (ulong)ueuctc.gpdtll(620) < (ulong)ueuctc.gpdtll(15)) seed ^= (ulong)ueuctc.gpdtll(867);int target = (seed % (ulong)ueuctc.gpdtll(868)).ToString(ueuctb.gpdtli(57664)).GetHashCode();if ((target + ueuctb.gpdtli(57693)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgw.weexuo(seed, name, kind); }
}
}
