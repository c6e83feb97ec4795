/*
 * Fourth stage. It reduces the incoming value with its own constants, then either formats a
 * message from it or continues to xjirfw.wfktbh.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirfv
    {
        internal static bool sbuppt( ulong value, string key, xjirdg context, out string message)
        {
            // A modulus below pdciqk(8) triggers the XOR with pdciqk(291) before the hash is
            // taken.
            value %= (ulong)xjirwm.pdciqk(288); if (value < (ulong)xjirwm.pdciqk(289)) { if (value % (ulong)xjirwm.pdciqk(290) < (ulong)xjirwm.pdciqk(8)) { value ^= (ulong)xjirwm.pdciqk(291); }; int hash = (value % (ulong)xjirwm.pdciqk(292)).ToString(xjirwl.pdciqh(41186)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41192)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41203),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirfw.wfktbh(value, key, context, out message);
        }
    }
}
