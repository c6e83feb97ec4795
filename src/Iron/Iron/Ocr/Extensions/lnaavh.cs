/*
 * Repeats the chain's step with its own divisor, thresholds and formats. Either it returns whether
 * lnabdo.iciglu(0) is nonzero, or it hands the seed, text and context to lnaavi.aucwmc.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavh
  {
    internal static bool seldvm(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1048);
      // Casting to decimal keeps the ordering of the ulong, so this is a plain magnitude test.
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(1049)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(575) < (ulong) (long) lnabdo.iciglu(33))
          seed ^= (ulong) lnabdo.iciglu(1050);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1051)).ToString(lnabdn.iciglr(48680));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(48700).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavi.aucwmc(seed, text, context);
    }
  }
}
