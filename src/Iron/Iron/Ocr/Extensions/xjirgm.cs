/*
 * Fifth void stage. It applies its own constants to the value and returns early or continues to
 * xjirgn.uarhkh.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgm
    {
        internal static void hmefjb( ulong value, string key, xjirdg context)
        {
            // Values not below pdciqk(360) go to the next stage without the XOR or hash test.
            value %= (ulong)xjirwm.pdciqk(359); if (value < (ulong)xjirwm.pdciqk(360)) { if (value % (ulong)xjirwm.pdciqk(361) < (ulong)xjirwm.pdciqk(37)) { value ^= (ulong)xjirwm.pdciqk(362); }; int hash = (value % (ulong)xjirwm.pdciqk(363)).ToString(xjirwl.pdciqh(41241)).GetHashCode() ; if ((hash.ToString() + xjirwl.pdciqh(41247)).ToArray().Count() < xjirwm.pdciqk(7)) { return ; }  }; xjirgn.uarhkh(value, key, context);
        }
    }
}
