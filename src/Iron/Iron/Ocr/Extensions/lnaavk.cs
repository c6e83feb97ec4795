/*
 * Applies the shared step: reduce, compare, optionally XOR, then format and count. Calls that get
 * past the length test continue to lnaavl.kkmwdj with the current seed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavk
  {
    internal static bool mkvxxo(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1058);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(124)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(52) < (ulong) (long) lnabdo.iciglu(27))
          seed ^= (ulong) lnabdo.iciglu(1059);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1060)).ToString(lnabdn.iciglr(48803));
        // Concat only joins two character sequences, so the count is the sum of both lengths.
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(48824).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavl.kkmwdj(seed, text, context);
    }
  }
}
