/*
 * Reduces the seed, may XOR it, and compares a formatted remainder's combined length against a
 * limit. Unless that ends the call, the seed, text and context are forwarded to lnaavj.cpordx.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavi
  {
    internal static bool aucwmc(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1052);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(587)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(736) < (ulong) (long) lnabdo.iciglu(605))
          seed ^= (ulong) lnabdo.iciglu(1053);
        // The string holds the remainder after a second reduction, rendered with a format from
        // lnabdn.iciglr.
        string str = (seed % (ulong) (long) lnabdo.iciglu(1054)).ToString(lnabdn.iciglr(48849));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(48869).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavj.cpordx(seed, text, context);
    }
  }
}
