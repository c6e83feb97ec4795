/*
 * Void link that reduces and tests the seed, then calls ueuchj.camtbk unless it returns early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The text is rebuilt from the hash on each call, so no result is cached between calls.
    /// </summary>
    internal static class ueuchi
    { internal static void hywyow(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(921); if(seed < (ulong)ueuctc.gpdtll(922)) { if(seed % (ulong)ueuctc.gpdtll(923) < (ulong)ueuctc.gpdtll(15)) seed ^= (ulong)ueuctc.gpdtll(924);int target = (seed % (ulong)ueuctc.gpdtll(925)).ToString(ueuctb.gpdtli(58189)).GetHashCode();if ((target + ueuctb.gpdtli(58191)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueuchj.camtbk(seed, name, kind); }
}
}
