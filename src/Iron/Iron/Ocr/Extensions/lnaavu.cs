/*
 * Repeats the shared reduce and test step with different constants. Unless the combined length
 * falls short of the limit, control flows on to lnaavv.flpyrh.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavu
  {
    internal static bool ltylym(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1094);
      // Decimal conversion of a ulong is exact, so no precision is lost in this comparison.
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(959)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(587) < (ulong) (long) lnabdo.iciglu(1073))
          seed ^= (ulong) lnabdo.iciglu(1095);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1096)).ToString(lnabdn.iciglr(41023));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(41153).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavv.flpyrh(seed, text, context);
    }
  }
}
