/*
 * Third bool link, which reduces the seed modulo ueuctc.gpdtll(825), may XOR it, and tests the
 * length of a hash string before falling through to ueucgk.mtrewj.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Count() counts characters, so a negative hash adds one for its minus sign; for example, -42
    /// gives three characters before the ueuctb suffix.
    /// </summary>
    internal static class ueucgj
    { internal static bool ooocmr(ulong seed, string name, ueubza kind, out string message){seed %= (ulong)ueuctc.gpdtll(825); if(seed < (ulong)ueuctc.gpdtll(826)) { if(seed % (ulong)ueuctc.gpdtll(378) < (ulong)ueuctc.gpdtll(4)) seed ^= (ulong)ueuctc.gpdtll(827);int target = (seed % (ulong)ueuctc.gpdtll(382)).ToString(ueuctb.gpdtli(57565)).GetHashCode();if (string.Concat((target).ToString(), ueuctb.gpdtli(57510)).ToArray().Count() < ueuctc.gpdtll(7)){                message = string.Format(ueuctb.gpdtli(57518), seed);message.Substring(ueuctc.gpdtll(0), message.Length - ueuctc.gpdtll(1));return ueuctc.gpdtll(0) != 0;}} return ueucgk.mtrewj(seed, name, kind, out message); }
}
}
