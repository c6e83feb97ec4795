/*
 * Twelfth stage. It reduces the value from xjirgc and either formats a message or continues to
 * xjirge.khywsg.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgd
    {
        internal static bool dwcoef( ulong value, string key, xjirdg context, out string message)
        {
            // The hashed value is the reduced value modulo pdciqk(15), formatted with a pdciqh
            // string.
            value %= (ulong)xjirwm.pdciqk(326); if (value < (ulong)xjirwm.pdciqk(327)) { if (value % (ulong)xjirwm.pdciqk(328) < (ulong)xjirwm.pdciqk(16)) { value ^= (ulong)xjirwm.pdciqk(329); }; int hash = (value % (ulong)xjirwm.pdciqk(15)).ToString(xjirwl.pdciqh(41413)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41419)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41430),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirge.khywsg(value, key, context, out message);
        }
    }
}
