/*
 * Third void stage. It repeats the modulo, conditional XOR and hashed-length test and then returns
 * or calls xjirgl.cvulkf.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgk
    {
        internal static void kdistn( ulong value, string key, xjirdg context)
        {
            // The XOR is applied when the value modulo pdciqk(90) is below pdciqk(16).
            value %= (ulong)xjirwm.pdciqk(350); if (value < (ulong)xjirwm.pdciqk(351)) { if (value % (ulong)xjirwm.pdciqk(90) < (ulong)xjirwm.pdciqk(16)) { value ^= (ulong)xjirwm.pdciqk(352); }; int hash = (value % (ulong)xjirwm.pdciqk(353)).ToString(xjirwl.pdciqh(41279)).GetHashCode() ; if ((hash.ToString() + xjirwl.pdciqh(41221)).ToArray().Count() < xjirwm.pdciqk(7)) { return ; }  }; xjirgl.cvulkf(value, key, context);
        }
    }
}
