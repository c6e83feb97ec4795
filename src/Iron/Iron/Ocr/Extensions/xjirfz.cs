/*
 * Eighth stage. It reduces the value and either returns with a formatted message or continues to
 * xjirga.sguypw.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirfz
    {
        internal static bool jvvvkr( ulong value, string key, xjirdg context, out string message)
        {
            // The modulus for the hashed value here is pdciqk(8), the same constant used for the
            // comparison in some other stages.
            value %= (ulong)xjirwm.pdciqk(308); if (value < (ulong)xjirwm.pdciqk(309)) { if (value % (ulong)xjirwm.pdciqk(310) < (ulong)xjirwm.pdciqk(8)) { value ^= (ulong)xjirwm.pdciqk(311); }; int hash = (value % (ulong)xjirwm.pdciqk(8)).ToString(xjirwl.pdciqh(41078)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41084)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41031),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirga.sguypw(value, key, context, out message);
        }
    }
}
