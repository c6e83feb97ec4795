/*
 * Performs the chain's step with its own modulus, bounds and format strings. Calls that get past
 * the checks pass the seed, text and context on to lnaavu.ltylym, leaving the result to later
 * links.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class lnaavt
    {
        internal static bool jfvjkd(ulong seed, string text, lnaalw context)
        {
            seed %= (ulong)(long)lnabdo.iciglu(1090);
            if ((decimal)seed < new decimal(lnabdo.iciglu(604)))
            {
              // The second modulus and bound choose whether the forwarded seed is XORed with
              // lnabdo.iciglu(1092).
              if (seed % (ulong)(long)lnabdo.iciglu(1091) < (ulong)(long)lnabdo.iciglu(594))
                seed ^= (ulong)lnabdo.iciglu(1092);
              string str = (seed % (ulong)(long)lnabdo.iciglu(1093)).ToString(lnabdn.iciglr(41003));
              if (str.ToArray<char>().Concat<char>((IEnumerable<char>)lnabdn.iciglr(41005).ToArray<char>()).Count<char>() < lnabdo.iciglu(6))
                return lnabdo.iciglu(0) != 0;
            }
            return lnaavu.ltylym(seed, text, context);
        }
    }
}
