/*
 * Reduces the seed with ueuctc.gpdtll values and, if a hash-string length test passes, fills
 * message and returns at once; otherwise it passes seed, name and kind on to ueucgi.lhjheb.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The early result is whether ueuctc.gpdtll(0) is nonzero, and the XOR step applies only
    /// inside the below-threshold branch.
    /// </summary>
    internal static class ueucgh
    { internal static bool qnfuuv(ulong seed, string name, ueubza kind, out string message){seed %= (ulong)ueuctc.gpdtll(816); if(seed < (ulong)ueuctc.gpdtll(817)) { if(seed % (ulong)ueuctc.gpdtll(818) < (ulong)ueuctc.gpdtll(7)) seed ^= (ulong)ueuctc.gpdtll(819);int target = (seed % (ulong)ueuctc.gpdtll(820)).ToString(ueuctb.gpdtli(57359)).GetHashCode();if (string.Concat((target).ToString(), ueuctb.gpdtli(57362)).ToArray().Count() < ueuctc.gpdtll(7)){                message = string.Format(ueuctb.gpdtli(57369), seed);message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));return ueuctc.gpdtll(0) != 0;}} return ueucgi.lhjheb(seed, name, kind, out message); }
}
}
