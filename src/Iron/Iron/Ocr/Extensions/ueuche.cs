/*
 * Processes the seed with this link's constants, then either returns or calls ueuchf.fokjdg.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The hash is taken of seed modulo ueuctc.gpdtll(12), formatted with the ueuctb.gpdtli(58019)
    /// format string.
    /// </summary>
    internal static class ueuche
    { internal static void sricul(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(903); if(seed < (ulong)ueuctc.gpdtll(904)) { if(seed % (ulong)ueuctc.gpdtll(905) < (ulong)ueuctc.gpdtll(4)) seed ^= (ulong)ueuctc.gpdtll(906);int target = (seed % (ulong)ueuctc.gpdtll(12)).ToString(ueuctb.gpdtli(58019)).GetHashCode();if ((target + ueuctb.gpdtli(58042)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueuchf.fokjdg(seed, name, kind); }
}
}
