/*
 * Last link shown here: it reduces the seed, may XOR it, then returns or passes it to
 * ueuchk.eekuwo.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The hash input is seed modulo ueuctc.gpdtll(815), and the XOR uses ueuctc.gpdtll(929).
    /// </summary>
    internal static class ueuchj
    { internal static void camtbk(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(926); if(seed < (ulong)ueuctc.gpdtll(927)) { if(seed % (ulong)ueuctc.gpdtll(928) < (ulong)ueuctc.gpdtll(21)) seed ^= (ulong)ueuctc.gpdtll(929);int target = (seed % (ulong)ueuctc.gpdtll(815)).ToString(ueuctb.gpdtli(58168)).GetHashCode();if ((target + ueuctb.gpdtli(58334)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueuchk.eekuwo(seed, name, kind); }
}
}
