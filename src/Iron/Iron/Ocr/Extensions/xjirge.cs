/*
 * Thirteenth stage. It runs the modulo, conditional XOR and hash-length test with its own
 * constants, then returns or forwards to xjirgf.nvbhqj.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirge
    {
        internal static bool khywsg( ulong value, string key, xjirdg context, out string message)
        {
            // The XOR is applied when the remainder modulo pdciqk(332) is below pdciqk(69).
            value %= (ulong)xjirwm.pdciqk(330); if (value < (ulong)xjirwm.pdciqk(331)) { if (value % (ulong)xjirwm.pdciqk(332) < (ulong)xjirwm.pdciqk(69)) { value ^= (ulong)xjirwm.pdciqk(333); }; int hash = (value % (ulong)xjirwm.pdciqk(334)).ToString(xjirwl.pdciqh(41387)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41393)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41403),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirgf.nvbhqj(value, key, context, out message);
        }
    }
}
