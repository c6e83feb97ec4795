/*
 * Fifth stage of the chain. It applies another modulo, conditional XOR and hashed-length test,
 * then returns or forwards to xjirfx.wplbte.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirfw
    {
        internal static bool wfktbh( ulong value, string key, xjirdg context, out string message)
        {
            // The hash is taken from the value's text made with a pdciqh format string, and its
            // digit count plus an appended string is then compared.
            value %= (ulong)xjirwm.pdciqk(293); if (value < (ulong)xjirwm.pdciqk(294)) { if (value % (ulong)xjirwm.pdciqk(295) < (ulong)xjirwm.pdciqk(10)) { value ^= (ulong)xjirwm.pdciqk(296); }; int hash = (value % (ulong)xjirwm.pdciqk(297)).ToString(xjirwl.pdciqh(41160)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41166)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41177),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirfx.wplbte(value, key, context, out message);
        }
    }
}
