/*
 * Applies the same reduce, test and format step as lnaavf, with its own lnabdo.iciglu indices and
 * lnabdn.iciglr strings. When no early result is returned, the seed continues to lnaavh.seldvm.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavg
  {
    internal static bool irliqd(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1045);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(168)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(19) < (ulong) (long) lnabdo.iciglu(159))
          seed ^= (ulong) lnabdo.iciglu(1046);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1047)).ToString(lnabdn.iciglr(48658));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(48660).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavh.seldvm(seed, text, context);
    }
  }
}
