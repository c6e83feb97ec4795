/*
 * Reduces the seed modulo ueuctc.gpdtll(873), may XOR it, and calls ueucgy.ekbstu unless it
 * returns early.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Seeds at or above ueuctc.gpdtll(874) after reduction skip the XOR and the length test
    /// entirely.
    /// </summary>
    internal static class ueucgx
    { internal static void wkebaw(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(873); if(seed < (ulong)ueuctc.gpdtll(874)) { if(seed % (ulong)ueuctc.gpdtll(541) < (ulong)ueuctc.gpdtll(8)) seed ^= (ulong)ueuctc.gpdtll(875);int target = (seed % (ulong)ueuctc.gpdtll(876)).ToString(ueuctb.gpdtli(57604)).GetHashCode();if ((target + ueuctb.gpdtli(57618)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgy.ekbstu(seed, name, kind); }
}
}
