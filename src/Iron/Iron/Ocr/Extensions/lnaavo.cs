/*
 * Applies the common step with another set of divisor, threshold and format arguments. Control
 * either ends here with an early result or moves on to lnaavp.xdgmyl.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavo
  {
    internal static bool dwkcts(ulong seed, string text, lnaalw context)
    {
      // After this, the seed is below the divisor, which bounds every comparison that follows.
      seed %= (ulong) (long) lnabdo.iciglu(1072);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(118)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(18) < (ulong) (long) lnabdo.iciglu(1073))
          seed ^= (ulong) lnabdo.iciglu(1074);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1075)).ToString(lnabdn.iciglr(41026));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(41028).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavp.xdgmyl(seed, text, context);
    }
  }
}
