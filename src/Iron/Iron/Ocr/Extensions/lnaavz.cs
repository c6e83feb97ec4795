/*
 * Ends the chain by adding the current millisecond to the seed and building a string from it, the
 * text and the seed's hash. The string is compared with another formatting of the seed, which can
 * set a shared static flag. While the flag is set, the method returns lnabdo.iciglu(1) != 0.
 * Otherwise the text and context go to lnaawa.xdqhbm.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class lnaavz
    {
        /// <summary>
        /// A static flag shared by every call, which this method sets but never clears.
        /// </summary>
        internal static bool isMatched;
        internal static bool uorybz(ulong seed, string text, lnaalw context)
        {
            // The millisecond ranges from 0 to 999, so equal seeds can produce different strings
            // on different calls.
            seed += (ulong)DateTime.Now.Millisecond;
            string str = seed.ToString() + string.Format(lnabdn.iciglr(41291), (object)text, (object)seed.GetHashCode());
            // The comparison runs only while the flag is unset, so a match sticks for later calls.
            if (!lnaavz.isMatched)
              lnaavz.isMatched = str == seed.ToString(lnabdn.iciglr(41311));
            if (lnaavz.isMatched)
            {
              string format = string.Format(lnabdn.iciglr(41331), (object)seed.GetHashCode());
              format.Substring(lnabdo.iciglu(0), format.Length - lnabdo.iciglu(1));
              return lnabdo.iciglu(1) != 0;
            }
            // The seed is dropped here, and only the text and context reach lnaawa.xdqhbm.
            return lnaawa.xdqhbm(text, context);
        }
    }
}
