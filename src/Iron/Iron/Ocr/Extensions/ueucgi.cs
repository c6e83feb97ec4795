/*
 * Second link of the bool chain, following the modulus, conditional XOR and hash-length steps of
 * ueucgh with different ueuctc and ueuctb indices, then forwarding to ueucgj.ooocmr.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Both paths assign message: here it is formatted from the adjusted seed, and otherwise the
    /// next link fills it, so the out parameter is always set.
    /// </summary>
    internal static class ueucgi
    { internal static bool lhjheb(ulong seed, string name, ueubza kind, out string message){seed %= (ulong)ueuctc.gpdtll(821); if(seed < (ulong)ueuctc.gpdtll(822)) { if(seed % (ulong)ueuctc.gpdtll(823) < (ulong)ueuctc.gpdtll(8)) seed ^= (ulong)ueuctc.gpdtll(824);int target = (seed % (ulong)ueuctc.gpdtll(106)).ToString(ueuctb.gpdtli(57591)).GetHashCode();if (string.Concat((target).ToString(), ueuctb.gpdtli(57587)).ToArray().Count() < ueuctc.gpdtll(7)){                message = string.Format(ueuctb.gpdtli(57595), seed);message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));return ueuctc.gpdtll(0) != 0;}} return ueucgj.ooocmr(seed, name, kind, out message); }
}
}
