/*
 * Runs the first stage of a chain that reduces a ulong and tests it. Each stage either sets the
 * out message and returns, or passes its reduced value, key and context to the next stage.
 */
using System.Linq;
using IronOcr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class xjirfs
    {
        internal static bool aswach( ulong value, string key, xjirdg context, out string message)
        {
            // The value is taken modulo a table constant. Only below a second constant can it be
            // XORed, formatted, hashed and end the chain here.
            value %= (ulong)xjirwm.pdciqk(274); if (value < (ulong)xjirwm.pdciqk(275)) { if (value % (ulong)xjirwm.pdciqk(276) < (ulong)xjirwm.pdciqk(37)) { value ^= (ulong)xjirwm.pdciqk(277); }; int hash = (value % (ulong)xjirwm.pdciqk(278)).ToString(xjirwl.pdciqh(41851)).GetHashCode() ; if (hash.ToString().ToArray().Concat(xjirwl.pdciqh(41793)).ToArray().Count() < xjirwm.pdciqk(7)) { message = string.Format(xjirwl.pdciqh(41800),  value); message.Substring(xjirwm.pdciqk(0), message.Length - xjirwm.pdciqk(1)); return xjirwm.pdciqk(0) != 0; }  }; return xjirft.umjgnm(value, key, context, out message);
        }
    }
}
