/*
 * Performs the same seed reduction and length test as its neighbours. Calls that pass continue
 * along the chain to lnaavq.peqiyc with the seed in its current state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavp
  {
    internal static bool xdgmyl(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1076);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(53)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(15) < (ulong) (long) lnabdo.iciglu(39))
          seed ^= (ulong) lnabdo.iciglu(1077);
        // The remainder is taken again with a different divisor before formatting, so this string
        // never sees the full seed.
        string str = (seed % (ulong) (long) lnabdo.iciglu(1078)).ToString(lnabdn.iciglr(41047));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(41049).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavq.peqiyc(seed, text, context);
    }
  }
}
