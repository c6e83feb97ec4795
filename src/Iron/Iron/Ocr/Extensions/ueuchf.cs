/*
 * Void link that reduces the seed, may XOR it, and passes it to ueuchg.dvjfcx unless the
 * hash-length test returns.
 */
using System;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The XOR applies when seed modulo ueuctc.gpdtll(909) is below ueuctc.gpdtll(10).
    /// </summary>
    internal static class ueuchf
    { internal static void fokjdg(ulong seed, string name, ueubza kind){seed %= (ulong)ueuctc.gpdtll(907); if(seed < (ulong)ueuctc.gpdtll(908)) { if(seed % (ulong)ueuctc.gpdtll(909) < (ulong)ueuctc.gpdtll(10)) seed ^= (ulong)ueuctc.gpdtll(910);int target = (seed % (ulong)ueuctc.gpdtll(911)).ToString(ueuctb.gpdtli(57986)).GetHashCode();if ((target + ueuctb.gpdtli(58228)).ToArray().Count() < ueuctc.gpdtll(7)) return;} ueuchg.dvjfcx(seed, name, kind); }
}
}
