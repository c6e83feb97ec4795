/*
 * Reduces and possibly XORs the seed, then forwards it to ueuche.sricul unless the length test
 * ends the call.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Name and kind reach the next link unchanged, whichever branch the seed takes here.
    /// </summary>
    internal static class ueuchd
    { internal static void ytudai(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(899); if(seed < (ulong)ueuctc.gpdtll(900)) { if(seed % (ulong)ueuctc.gpdtll(901) < (ulong)ueuctc.gpdtll(21)) seed ^= (ulong)ueuctc.gpdtll(902);int target = (seed % (ulong)ueuctc.gpdtll(798)).ToString(ueuctb.gpdtli(57913)).GetHashCode();if ((target + ueuctb.gpdtli(58094)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueuche.sricul(seed, name, kind); }
}
}
