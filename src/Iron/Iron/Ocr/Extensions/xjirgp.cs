/*
 * Eighth void stage. It reduces the value from xjirgo and either returns or continues to
 * xjirgq.badgld.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgp
    {
        internal static void cgmnid( ulong value, string key, xjirdg context)
        {
            // The hash is taken over the value modulo pdciqk(88), formatted with a pdciqh string.
            value %= (ulong)xjirwm.pdciqk(374); if (value < (ulong)xjirwm.pdciqk(375)) { if (value % (ulong)xjirwm.pdciqk(376) < (ulong)xjirwm.pdciqk(15)) { value ^= (ulong)xjirwm.pdciqk(377); }; int hash = (value % (ulong)xjirwm.pdciqk(88)).ToString(xjirwl.pdciqh(42696)).GetHashCode() ; if ((hash.ToString() + xjirwl.pdciqh(42702)).ToArray().Count() < xjirwm.pdciqk(7)) { return ; }  }; xjirgq.badgld(value, key, context);
        }
    }
}
