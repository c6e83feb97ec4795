/*
 * Last reducing stage of the chain. It either returns with a message or passes the value to
 * xjirgg.pqckhw.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirgf
    {
        internal static bool nvbhqj( ulong value, string key, xjirdg context, out string message)
        {
            // The comparison bound pdciqk(7) is shared by every stage of both chains.
            value %= (ulong)xjirwm.pdciqk(335); if (value < (ulong)xjirwm.pdciqk(336)) { if (value % (ulong)xjirwm.pdciqk(337) < (ulong)xjirwm.pdciqk(115)) { value ^= (ulong)xjirwm.pdciqk(338); }; int hash = (value % (ulong)xjirwm.pdciqk(339)).ToString(xjirwl.pdciqh(41360)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41366)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41313),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirgg.pqckhw(value, key, context, out message);
        }
    }
}
