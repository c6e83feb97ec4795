/*
 * Reduces and may XOR the seed, then hands it on to ueucha.ryjrgn unless the hash-length test
 * returns first.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The XOR threshold here is ueuctc.gpdtll(16), applied to seed modulo ueuctc.gpdtll(105).
    /// </summary>
    internal static class ueucgz
    { internal static void jpcfsk(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(882); if(seed < (ulong)ueuctc.gpdtll(706)) { if(seed % (ulong)ueuctc.gpdtll(105) < (ulong)ueuctc.gpdtll(16)) seed ^= (ulong)ueuctc.gpdtll(883);int target = (seed % (ulong)ueuctc.gpdtll(884)).ToString(ueuctb.gpdtli(57854)).GetHashCode();if ((target + ueuctb.gpdtli(57765)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucha.ryjrgn(seed, name, kind); }
}
}
