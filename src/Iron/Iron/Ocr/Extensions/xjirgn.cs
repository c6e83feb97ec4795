/*
 * Sixth void stage. It reduces the value and either stops or forwards value, key and context to
 * xjirgo.bkjsoj.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgn
    {
        internal static void uarhkh( ulong value, string key, xjirdg context)
        {
            // Key and context pass through unchanged; only the value is transformed.
            value %= (ulong)xjirwm.pdciqk(364); if (value < (ulong)xjirwm.pdciqk(365)) { if (value % (ulong)xjirwm.pdciqk(366) < (ulong)xjirwm.pdciqk(4)) { value ^= (ulong)xjirwm.pdciqk(367); }; int hash = (value % (ulong)xjirwm.pdciqk(368)).ToString(xjirwl.pdciqh(42726)).GetHashCode() ; if ((hash.ToString() + xjirwl.pdciqh(42732)).ToArray().Count() < xjirwm.pdciqk(7)) { return ; }  }; xjirgo.bkjsoj(value, key, context);
        }
    }
}
