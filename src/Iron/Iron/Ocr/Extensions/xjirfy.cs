/*
 * Seventh stage of the chain. It runs the same reduce-then-test pattern with its own constants
 * before returning or calling xjirfz.jvvvkr.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirfy
    {
        internal static bool gdqmxw( ulong value, string key, xjirdg context, out string message)
        {
            // The message is built with string.Format from a pdciqh template and the reduced
            // value.
            value %= (ulong)xjirwm.pdciqk(303); if (value < (ulong)xjirwm.pdciqk(304)) { if (value % (ulong)xjirwm.pdciqk(305) < (ulong)xjirwm.pdciqk(18)) { value ^= (ulong)xjirwm.pdciqk(306); }; int hash = (value % (ulong)xjirwm.pdciqk(307)).ToString(xjirwl.pdciqh(41104)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41110)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41057),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirfz.jvvvkr(value, key, context, out message);
        }
    }
}
