/*
 * Runs another link of the reduce, test and format chain. When the length check does not return
 * early, it hands off to lnaavr.vivltq.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavq
  {
    internal static bool peqiyc(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1079);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(46)))
      {
        // Only seeds whose remainder falls under this second bound get the XOR mask from
        // lnabdo.iciglu(1081).
        if (seed % (ulong) (long) lnabdo.iciglu(107) < (ulong) (long) lnabdo.iciglu(1080))
          seed ^= (ulong) lnabdo.iciglu(1081);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1082)).ToString(lnabdn.iciglr(41068));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(41070).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavr.vivltq(seed, text, context);
    }
  }
}
