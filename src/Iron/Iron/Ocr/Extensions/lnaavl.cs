/*
 * Runs one more link of the chain with distinct lnabdo.iciglu and lnabdn.iciglr arguments. When no
 * early result is produced, it delegates to lnaavm.amooyd.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
  internal static class lnaavl
  {
    internal static bool kkmwdj(ulong seed, string text, lnaalw context)
    {
      seed %= (ulong) (long) lnabdo.iciglu(1061);
      // Seeds at or above this bound skip the XOR and length test entirely and go straight on.
      if ((Decimal) seed < new Decimal(lnabdo.iciglu(97)))
      {
        if (seed % (ulong) (long) lnabdo.iciglu(159) < (ulong) (long) lnabdo.iciglu(93))
          seed ^= (ulong) lnabdo.iciglu(1062);
        string str = (seed % (ulong) (long) lnabdo.iciglu(1063)).ToString(lnabdn.iciglr(41309));
        if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(41313).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
          return lnabdo.iciglu(0) != 0;
      }
      return lnaavm.amooyd(seed, text, context);
    }
  }
}
