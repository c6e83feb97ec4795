/*
 * Void link of the common shape: reduce, conditional XOR, hash-length check, then a call to
 * ueuchd.ytudai.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The XOR constant here is ueuctc.gpdtll(462), and the hash input is seed modulo
    /// ueuctc.gpdtll(898).
    /// </summary>
    internal static class ueuchc
    { internal static void rpbpqv(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(895); if(seed < (ulong)ueuctc.gpdtll(896)) { if(seed % (ulong)ueuctc.gpdtll(897) < (ulong)ueuctc.gpdtll(40)) seed ^= (ulong)ueuctc.gpdtll(462);int target = (seed % (ulong)ueuctc.gpdtll(898)).ToString(ueuctb.gpdtli(57925)).GetHashCode();if ((target + ueuctb.gpdtli(57906)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueuchd.ytudai(seed, name, kind); }
}
}
