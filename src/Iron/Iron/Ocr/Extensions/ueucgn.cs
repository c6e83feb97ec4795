/*
 * First void link: reduces the seed and may XOR it, then either returns quietly on a short hash
 * string or calls ueucgo.fovseu.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// An early return ends the whole chain for this call, because each later link runs only when
    /// the one before it forwards.
    /// </summary>
    internal static class ueucgn
    { internal static void txtjfo(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(834); if(seed < (ulong)ueuctc.gpdtll(835)) { if(seed % (ulong)ueuctc.gpdtll(351) < (ulong)ueuctc.gpdtll(8)) seed ^= (ulong)ueuctc.gpdtll(836);int target = (seed % (ulong)ueuctc.gpdtll(837)).ToString(ueuctb.gpdtli(57379)).GetHashCode();if ((target + ueuctb.gpdtli(57396)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgo.fovseu(seed, name, kind); }
}
}
