/*
 * Reduces, optionally masks, formats and measures the seed as in the other links. Calls that get
 * past the checks go on to lnaavy.ibgxtv.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavx
  {
    internal static bool tmimuf(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1105);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(124)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(1106) < (ulong) (long) lnabdo.iciglu(158))
          seed ^= (ulong) lnabdo.iciglu(1107);
        // The format comes from lnabdn.iciglr(48888), and its length feeds straight into the count
        // below.
        string str = (seed % (ulong) (long) lnabdo.iciglu(1108)).ToString(lnabdn.iciglr(48888));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(48892).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavy.ibgxtv(seed, text, context);
    }
  }
}
