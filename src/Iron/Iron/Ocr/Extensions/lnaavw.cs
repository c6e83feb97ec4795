/*
 * Applies the common step with another group of lnabdo.iciglu values. When the length test does
 * not end the call, it delegates to lnaavx.tmimuf.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavw
  {
    internal static bool wycstj(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1100);
      // Seeds that fail this bound keep their reduced value and reach the next link without any
      // XOR.
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(111)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(1101) < (ulong) (long) lnabdo.iciglu(1102))
          seed ^= (ulong) lnabdo.iciglu(1103);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1104)).ToString(lnabdn.iciglr(48847));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(48851).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavx.tmimuf(seed, text, context);
    }
  }
}
