/*
 * Same pattern as the other void links: the seed is reduced, tested and XOR-ed, then passed to
 * ueucgx.wkebaw unless the length test returns.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The below-threshold test uses ueuctc.gpdtll(683), an index also used for a modulus elsewhere
    /// in the chain.
    /// </summary>
    internal static class ueucgw
    { internal static void weexuo(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(869); if(seed < (ulong)ueuctc.gpdtll(683)) { if(seed % (ulong)ueuctc.gpdtll(870) < (ulong)ueuctc.gpdtll(4)) seed ^= (ulong)ueuctc.gpdtll(871);int target = (seed % (ulong)ueuctc.gpdtll(872)).ToString(ueuctb.gpdtli(57636)).GetHashCode();if ((target + ueuctb.gpdtli(57632)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueucgx.wkebaw(seed, name, kind); }
}
}
