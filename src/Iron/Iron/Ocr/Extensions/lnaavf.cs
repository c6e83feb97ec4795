/*
 * Runs one link in a chain of static checks on a seed. The seed is reduced and tested against
 * integers from lnabdo.iciglu and strings from lnabdn.iciglr. Unless an early result is returned,
 * the reduced seed, text and context pass on to lnaavg.irliqd.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class lnaavf
    {
        internal static bool mfqvyc(ulong seed, string text, lnaalw context)
        {
            // Only this reduced value, not the caller's seed, flows into the tests below and on to
            // the next link.
            seed %= (ulong)(long)lnabdo.iciglu(1041);
            if ((decimal)seed < new decimal(lnabdo.iciglu(31)))
            {
              if (seed % (ulong)(long)lnabdo.iciglu(1042) < (ulong)(long)lnabdo.iciglu(43))
                seed ^= (ulong)lnabdo.iciglu(1043);
              string str = (seed % (ulong)(long)lnabdo.iciglu(1044)).ToString(lnabdn.iciglr(48756));
              // The count equals the length of the formatted remainder plus the length of the
              // second string.
              if (str.ToArray<char>().Concat<char>((IEnumerable<char>) lnabdn.iciglr(48760).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
                return lnabdo.iciglu(0) != 0;
            }
            return lnaavg.irliqd(seed, text, context);
        }
    }
}
