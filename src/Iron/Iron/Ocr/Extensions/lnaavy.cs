/*
 * Performs the last reduce and test step before the final link. Calls that survive pass the seed,
 * text and context to lnaavz.uorybz.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavy
  {
    internal static bool ibgxtv(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1109);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(77)))
      {
        // Only inside this branch can the seed be altered with the XOR value from
        // lnabdo.iciglu(1111).
        if (seed % (ulong) (long) lnabdo.iciglu(105) < (ulong) (long) lnabdo.iciglu(1110))
          seed ^= (ulong) lnabdo.iciglu(1111);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1112)).ToString(lnabdn.iciglr(48801));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(48805).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavz.uorybz(seed, text, context);
    }
  }
}
