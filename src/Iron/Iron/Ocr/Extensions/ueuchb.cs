/*
 * Reduces the seed, may XOR it with ueuctc.gpdtll(893), and then either stops or calls
 * ueuchc.rpbpqv.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The XOR condition compares seed modulo ueuctc.gpdtll(892) against ueuctc.gpdtll(40).
    /// </summary>
    internal static class ueuchb
    { internal static void xxkpbx(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(890); if(seed < (ulong)ueuctc.gpdtll(891)) { if(seed % (ulong)ueuctc.gpdtll(892) < (ulong)ueuctc.gpdtll(40)) seed ^= (ulong)ueuctc.gpdtll(893);int target = (seed % (ulong)ueuctc.gpdtll(894)).ToString(ueuctb.gpdtli(57788)).GetHashCode();if ((target + ueuctb.gpdtli(57982)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueuchc.rpbpqv(seed, name, kind); }
}
}
