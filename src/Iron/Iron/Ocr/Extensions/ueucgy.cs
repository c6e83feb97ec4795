/*
 * Void link that processes the seed with its own constants and then either stops or calls
 * ueucgz.jpcfsk.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The comparison against ueuctc.gpdtll(7) counts the characters of the hash text joined with
    /// the ueuctb.gpdtli(57847) suffix.
    /// </summary>
    internal static class ueucgy
    { internal static void ekbstu(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(877); if(seed < (ulong)ueuctc.gpdtll(878)) { if(seed % (ulong)ueuctc.gpdtll(879) < (ulong)ueuctc.gpdtll(39)) seed ^= (ulong)ueuctc.gpdtll(880);int target = (seed % (ulong)ueuctc.gpdtll(881)).ToString(ueuctb.gpdtli(57625)).GetHashCode();if ((target + ueuctb.gpdtli(57847)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgz.jpcfsk(seed, name, kind); }
}
}
