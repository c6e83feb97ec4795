/*
 * Reduces the seed below ueuctc.gpdtll(848), may XOR it, and hands it to ueucgs.gxpdro unless the
 * length test stops the chain.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// If ueuctc.gpdtll(848) were zero, the first modulus would throw DivideByZeroException before
    /// any test runs.
    /// </summary>
    internal static class ueucgr
    { internal static void ulonov(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(848); if(seed < (ulong)ueuctc.gpdtll(849)) { if(seed % (ulong)ueuctc.gpdtll(850) < (ulong)ueuctc.gpdtll(39)) seed ^= (ulong)ueuctc.gpdtll(851);int target = (seed % (ulong)ueuctc.gpdtll(747)).ToString(ueuctb.gpdtli(57555)).GetHashCode();if ((target + ueuctb.gpdtli(57567)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgs.gxpdro(seed, name, kind); }
}
}
