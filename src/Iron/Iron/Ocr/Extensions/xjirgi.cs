/*
 * Void counterpart of the first chain. The value is reduced, possibly XORed and hashed, and the
 * call either returns with no effect or passes value, key and context to xjirgj.ekreop.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgi
    {
        internal static void tachrn(ulong value, string key,  xjirdg context)
        {
            value %= (ulong)xjirwm.pdciqk(341); if (value < (ulong)xjirwm.pdciqk(342)) { if (value % (ulong)xjirwm.pdciqk(189) < (ulong)xjirwm.pdciqk(15)) { value ^= (ulong)xjirwm.pdciqk(343); }; int hash = (value % (ulong)xjirwm.pdciqk(344)).ToString(xjirwl.pdciqh(41309)).GetHashCode() ; if ((hash.ToString() + xjirwl.pdciqh(41251)).ToArray().Count() < xjirwm.pdciqk(7)) { return ; }  }; xjirgj.ekreop(value, key, context);
        }
    }
}
