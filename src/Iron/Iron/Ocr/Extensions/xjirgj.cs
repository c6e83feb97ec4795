/*
 * Second void stage. It reduces the seeded value with its own constants and either stops silently
 * or forwards to xjirgk.kdistn.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgj
    {
        internal static void ekreop( ulong value, string key, xjirdg context)
        {
            // There is no out message, so an early return leaves no trace for the caller.
            value %= (ulong)xjirwm.pdciqk(345); if (value < (ulong)xjirwm.pdciqk(346)) { if (value % (ulong)xjirwm.pdciqk(347) < (ulong)xjirwm.pdciqk(37)) { value ^= (ulong)xjirwm.pdciqk(348); }; int hash = (value % (ulong)xjirwm.pdciqk(349)).ToString(xjirwl.pdciqh(41262)).GetHashCode() ; if ((hash.ToString() + xjirwl.pdciqh(41268)).ToArray().Count() < xjirwm.pdciqk(7)) { return ; }  }; xjirgk.kdistn(value, key, context);
        }
    }
}
