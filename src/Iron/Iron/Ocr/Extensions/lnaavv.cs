/*
 * Runs one more link of the seed check chain. Past the optional early return, it forwards the
 * current seed, text and context to lnaavw.wycstj.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavv
  {
    internal static bool flpyrh(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1097);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(42)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(570) < (ulong) (long) lnabdo.iciglu(633))
          seed ^= (ulong) lnabdo.iciglu(1098);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1099)).ToString(lnabdn.iciglr(48678));
        // The early result does not depend on the text or context, only on the seed and lookup
        // values.
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(48682).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavw.wycstj(seed, text, context);
    }
  }
}
