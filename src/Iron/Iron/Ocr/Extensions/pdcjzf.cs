/*
 * Narrows the seed again and either ends the call with a table-derived boolean or passes control
 * to pdcjzg.pmraqq.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzf
    {
        internal static bool nyioje(ulong seed, string licenseKey, pdcjtq product) {
seed %= (ulong)pdckmw.xuucvq(644);
if (seed < (decimal)pdckmw.xuucvq(38)) {
if (seed % (ulong)pdckmw.xuucvq(645) < (ulong)pdckmw.xuucvq(646)) {
seed ^= (ulong)pdckmw.xuucvq(647);
}
string text = (seed % (ulong)pdckmw.xuucvq(648)).ToString(pdckmv.xuucvn(184));
if (string.Concat(text, pdckmv.xuucvn(86)).ToArray().Count() < pdckmw.xuucvq(7)) {
return pdckmw.xuucvq(0) != 0;
}
}
// The forwarded seed keeps the reduction and any XOR made above, so each step works on the
// previous step's output.
return pdcjzg.pmraqq(seed, licenseKey, product);
        }
    }
}
