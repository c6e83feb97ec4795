/*
 * Ninth void stage. It applies its modulo, conditional XOR and length test and then returns or
 * forwards to xjirgr.fdoxlr.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgq
    {
        internal static void badgld( ulong value, string key, xjirdg context)
        {
            // An early return ends the whole void chain; no later stage runs.
            value %= (ulong)xjirwm.pdciqk(378); if (value < (ulong)xjirwm.pdciqk(379)) { if (value % (ulong)xjirwm.pdciqk(380) < (ulong)xjirwm.pdciqk(10)) { value ^= (ulong)xjirwm.pdciqk(381); }; int hash = (value % (ulong)xjirwm.pdciqk(382)).ToString(xjirwl.pdciqh(42713)).GetHashCode() ; if ((hash.ToString() + xjirwl.pdciqh(42719)).ToArray().Count() < xjirwm.pdciqk(7)) { return ; }  }; xjirgr.fdoxlr(value, key, context);
        }
    }
}
