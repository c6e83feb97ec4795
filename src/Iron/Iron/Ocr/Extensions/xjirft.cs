/*
 * Second stage of the chain. It reduces the value received from xjirfs and either answers with a
 * formatted message or forwards to xjirfu.lrkild.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirft
    {
        internal static bool umjgnm( ulong value, string key, xjirdg context, out string message)
        {
            // This stage uses its own xjirwm.pdciqk constants, so the value passed on is not the
            // value received.
            value %= (ulong)xjirwm.pdciqk(279); if (value < (ulong)xjirwm.pdciqk(280)) { if (value % (ulong)xjirwm.pdciqk(281) < (ulong)xjirwm.pdciqk(16)) { value ^= (ulong)xjirwm.pdciqk(272); }; int hash = (value % (ulong)xjirwm.pdciqk(282)).ToString(xjirwl.pdciqh(41821)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41763)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41771),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirfu.lrkild(value, key, context, out message);
        }
    }
}
