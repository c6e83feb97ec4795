/*
 * Third stage. It repeats the reduce, XOR and hash test on the value from xjirft and returns with
 * a message or calls xjirfv.sbuppt.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirfu
    {
        internal static bool lrkild( ulong value, string key, xjirdg context, out string message)
        {
            // When the length check passes, the returned bool is pdciqk(0) != 0, and message
            // carries the reduced value.
            value %= (ulong)xjirwm.pdciqk(283); if (value < (ulong)xjirwm.pdciqk(284)) { if (value % (ulong)xjirwm.pdciqk(285) < (ulong)xjirwm.pdciqk(18)) { value ^= (ulong)xjirwm.pdciqk(286); }; int hash = (value % (ulong)xjirwm.pdciqk(287)).ToString(xjirwl.pdciqh(41728)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41734)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41741),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirfv.sbuppt(value, key, context, out message);
        }
    }
}
