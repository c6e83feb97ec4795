/*
 * Tenth stage of the chain. It tests its reduced value and either returns with a message or hands
 * off to xjirgc.weqdci.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgb
    {
        internal static bool pgdmls( ulong value, string key, xjirdg context, out string message)
        {
            // The XOR step is taken when the value modulo pdciqk(20) is below pdciqk(8).
            value %= (ulong)xjirwm.pdciqk(317); if (value < (ulong)xjirwm.pdciqk(318)) { if (value % (ulong)xjirwm.pdciqk(20) < (ulong)xjirwm.pdciqk(8)) { value ^= (ulong)xjirwm.pdciqk(319); }; int hash = (value % (ulong)xjirwm.pdciqk(320)).ToString(xjirwl.pdciqh(41021)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(40963)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(40970),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirgc.weqdci(value, key, context, out message);
        }
    }
}
