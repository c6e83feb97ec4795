/*
 * Reduces the seed, may mask it with an XOR, and checks a formatted length. It then returns early
 * or continues to lnaavt.jfvjkd with the text and context unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavs
  {
    internal static bool dimftv(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1086);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(94)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(158) < (ulong) (long) lnabdo.iciglu(1087))
          seed ^= (ulong) lnabdo.iciglu(1088);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1089)).ToString(lnabdn.iciglr(40982));
        // A shorter formatted remainder makes the early return more likely, since only the total
        // length is compared.
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(40984).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavt.jfvjkd(seed, text, context);
    }
  }
}
