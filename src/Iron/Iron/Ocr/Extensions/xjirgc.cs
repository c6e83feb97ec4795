/*
 * Eleventh stage. It applies its own modulo and threshold test, then returns with a message or
 * calls xjirgd.dwcoef.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgc
    {
        internal static bool weqdci( ulong value, string key, xjirdg context, out string message)
        {
            // Only the value changes between stages. The out message is set only when this stage
            // returns early.
            value %= (ulong)xjirwm.pdciqk(321); if (value < (ulong)xjirwm.pdciqk(322)) { if (value % (ulong)xjirwm.pdciqk(323) < (ulong)xjirwm.pdciqk(18)) { value ^= (ulong)xjirwm.pdciqk(324); }; int hash = (value % (ulong)xjirwm.pdciqk(325)).ToString(xjirwl.pdciqh(40991)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41445)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41456),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirgd.dwcoef(value, key, context, out message);
        }
    }
}
