/*
 * Applies the chain's step using its own lnabdo.iciglu indices and lnabdn.iciglr formats. When no
 * early result applies, it forwards everything to lnaavs.dimftv.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavr
  {
    internal static bool vivltq(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1083);
      // This outer bound gates both the optional XOR and the string length test below.
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(186)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(103) < (ulong) (long) lnabdo.iciglu(91))
          seed ^= (ulong) lnabdo.iciglu(1084);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1085)).ToString(lnabdn.iciglr(40961));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(40963).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavs.dimftv(seed, text, context);
    }
  }
}
