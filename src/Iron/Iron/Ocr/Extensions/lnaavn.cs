/*
 * Reduces and tests the seed with this link's own values. Surviving calls forward the possibly
 * altered seed, together with the untouched text and context, to lnaavo.dwkcts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavn
  {
    internal static bool ydklyt(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1068);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(15)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(1069) < (ulong) (long) lnabdo.iciglu(108))
          seed ^= (ulong) lnabdo.iciglu(1070);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1071)).ToString(lnabdn.iciglr(41442));
        // An early return is taken only when the combined character count stays below
        // lnabdo.iciglu(6).
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(41351).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavo.dwkcts(seed, text, context);
    }
  }
}
