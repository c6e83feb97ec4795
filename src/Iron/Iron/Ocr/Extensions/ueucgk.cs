/*
 * Fourth bool link: when the reduced seed is not below ueuctc.gpdtll(829), every test is skipped
 * and the seed goes straight to ueucgl.xhlusw.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The value handed on is the reduced and possibly XOR-ed seed, not the caller's original, so
    /// each link sees the result of the links before it.
    /// </summary>
    internal static class ueucgk
    { internal static bool mtrewj(ulong seed, string name, ueubza kind, out string message){seed %= (ulong)ueuctc.gpdtll(828); if(seed < (ulong)ueuctc.gpdtll(829)) { if(seed % (ulong)ueuctc.gpdtll(830) < (ulong)ueuctc.gpdtll(8)) seed ^= (ulong)ueuctc.gpdtll(831);int target = (seed % (ulong)ueuctc.gpdtll(832)).ToString(ueuctb.gpdtli(57529)).GetHashCode();if (string.Concat((target).ToString(), ueuctb.gpdtli(57484)).ToArray().Count() < ueuctc.gpdtll(7)){                message = string.Format(ueuctb.gpdtli(57483), seed);message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));return ueuctc.gpdtll(0) != 0;}} return ueucgl.xhlusw(seed, name, kind, out message); }
}
}
