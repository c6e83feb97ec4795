/*
 * Seventh void stage. It repeats the reduce-and-test pattern and then stops or calls
 * xjirgp.cgmnid.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgo
    {
        internal static void bkjsoj( ulong value, string key, xjirdg context)
        {
            // The XOR uses pdciqk(372) when the remainder modulo pdciqk(371) is below pdciqk(10).
            value %= (ulong)xjirwm.pdciqk(369); if (value < (ulong)xjirwm.pdciqk(370)) { if (value % (ulong)xjirwm.pdciqk(371) < (ulong)xjirwm.pdciqk(10)) { value ^= (ulong)xjirwm.pdciqk(372); }; int hash = (value % (ulong)xjirwm.pdciqk(373)).ToString(xjirwl.pdciqh(42743)).GetHashCode() ; if ((hash.ToString() + xjirwl.pdciqh(42749)).ToArray().Count() < xjirwm.pdciqk(7)) { return ; }  }; xjirgp.cgmnid(value, key, context);
        }
    }
}
