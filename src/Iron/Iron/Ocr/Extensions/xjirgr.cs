/*
 * Tenth void stage. It reduces the value and either stops silently or passes value, key and
 * context to xjirgs.bokaqs.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgr
    {
        internal static void fdoxlr( ulong value, string key, xjirdg context)
        {
            // Modulo pdciqk(371) is also used by xjirgo, but here the bound is pdciqk(8).
            value %= (ulong)xjirwm.pdciqk(383); if (value < (ulong)xjirwm.pdciqk(384)) { if (value % (ulong)xjirwm.pdciqk(371) < (ulong)xjirwm.pdciqk(8)) { value ^= (ulong)xjirwm.pdciqk(385); }; int hash = (value % (ulong)xjirwm.pdciqk(386)).ToString(xjirwl.pdciqh(42663)).GetHashCode() ; if ((hash.ToString() + xjirwl.pdciqh(42665)).ToArray().Count() < xjirwm.pdciqk(7)) { return ; }  }; xjirgs.bokaqs(value, key, context);
        }
    }
}
