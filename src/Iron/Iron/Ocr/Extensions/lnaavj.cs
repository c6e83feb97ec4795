/*
 * Performs the chain's step with its own lnabdo.iciglu divisor and bounds. The text and context
 * are never read here and are only carried through to lnaavk.mkvxxo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavj
  {
    internal static bool cpordx(ulong seed, string text, lnaalw context)
    {
      // If lnabdo.iciglu(1055) gave zero, this modulo would throw DivideByZeroException before any
      // test ran.
      seed %= (ulong) (long) lnabdo.iciglu(1055);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(109)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(40) < (ulong) (long) lnabdo.iciglu(498))
          seed ^= (ulong) lnabdo.iciglu(1056);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1057)).ToString(lnabdn.iciglr(48890));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(48782).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavk.mkvxxo(seed, text, context);
    }
  }
}
