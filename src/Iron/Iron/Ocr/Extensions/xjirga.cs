/*
 * Ninth stage. It reduces the incoming value, conditionally XORs and hashes it, and returns a
 * message or forwards to xjirgb.pgdmls.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal static class xjirga
    {
        internal static bool sguypw( ulong value, string key, xjirdg context, out string message)
        {
            // Key and context are not read in this stage; they only pass through to the next call.
            value %= (ulong)xjirwm.pdciqk(312); if (value < (ulong)xjirwm.pdciqk(313)) { if (value % (ulong)xjirwm.pdciqk(314) < (ulong)xjirwm.pdciqk(18)) { value ^= (ulong)xjirwm.pdciqk(315); }; int hash = (value % (ulong)xjirwm.pdciqk(316)).ToString(xjirwl.pdciqh(41052)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(40994)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41001),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirgb.pgdmls(value, key, context, out message);
        }
    }
}
