/*
 * Continues the void chain, passing the adjusted seed to ueuchb.xxkpbx or returning on a short
 * hash string.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Because the modulus runs first, every later step in this link works on a value below
    /// ueuctc.gpdtll(885).
    /// </summary>
    internal static class ueucha
    { internal static void ryjrgn(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(885); if(seed < (ulong)ueuctc.gpdtll(886)) { if(seed % (ulong)ueuctc.gpdtll(887) < (ulong)ueuctc.gpdtll(9)) seed ^= (ulong)ueuctc.gpdtll(888);int target = (seed % (ulong)ueuctc.gpdtll(889)).ToString(ueuctb.gpdtli(57772)).GetHashCode();if ((target + ueuctb.gpdtli(57781)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueuchb.xxkpbx(seed, name, kind); }
}
}
