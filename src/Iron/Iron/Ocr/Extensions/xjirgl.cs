/*
 * Fourth void stage. It takes the value from xjirgk, reduces it and either stops or forwards to
 * xjirgm.hmefjb.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgl
    {
        internal static void cvulkf( ulong value, string key, xjirdg context)
        {
            // The hash text is the hash digits followed by a pdciqh string, and its character
            // count is tested.
            value %= (ulong)xjirwm.pdciqk(354); if (value < (ulong)xjirwm.pdciqk(355)) { if (value % (ulong)xjirwm.pdciqk(356) < (ulong)xjirwm.pdciqk(115)) { value ^= (ulong)xjirwm.pdciqk(357); }; int hash = (value % (ulong)xjirwm.pdciqk(358)).ToString(xjirwl.pdciqh(41228)).GetHashCode() ; if ((hash.ToString() + xjirwl.pdciqh(41234)).ToArray().Count() < xjirwm.pdciqk(7)) { return ; }  }; xjirgm.hmefjb(value, key, context);
        }
    }
}
