/*
 * Carries out the chain's reduce and test step. It then either returns the truth of
 * lnabdo.iciglu(0) or passes the seed, text and context to lnaavn.ydklyt.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavm
  {
    internal static bool amooyd(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1064);
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(51)))
      {
        // The inner test uses a second modulus on the already reduced seed to decide whether to
        // XOR.
        if (seed % (ulong) (long) lnabdo.iciglu(55) < (ulong) (long) lnabdo.iciglu(1065))
          seed ^= (ulong) lnabdo.iciglu(1066);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1067)).ToString(lnabdn.iciglr(41336));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(41338).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavn.ydklyt(seed, text, context);
    }
  }
}
