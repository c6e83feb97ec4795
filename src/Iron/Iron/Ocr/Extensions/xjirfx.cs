/*
 * Sixth stage. It reduces the value from xjirfw and either ends the chain with a message or calls
 * xjirfy.gdqmxw.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirfx
    {
        internal static bool wplbte( ulong value, string key, xjirdg context, out string message)
        {
            // Outside the range below pdciqk(299), the XOR and hash test are skipped, and the
            // reduced value goes straight on.
            value %= (ulong)xjirwm.pdciqk(298); if (value < (ulong)xjirwm.pdciqk(299)) { if (value % (ulong)xjirwm.pdciqk(300) < (ulong)xjirwm.pdciqk(18)) { value ^= (ulong)xjirwm.pdciqk(301); }; int hash = (value % (ulong)xjirwm.pdciqk(302)).ToString(xjirwl.pdciqh(41134)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41140)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41147),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirfy.gdqmxw(value, key, context, out message);
        }
    }
}
