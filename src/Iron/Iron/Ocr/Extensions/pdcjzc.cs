/*
 * Reduces the seed with table values and may return a table-derived result early. Otherwise it
 * hands the reduced seed, key and product to pdcjzd.jaavfe.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzc
    {
        internal static bool lchaok(ulong seed, string licenseKey, pdcjtq product) {
seed %= (ulong)pdckmw.xuucvq(633);
// Comparing as decimal is exact for any ulong, so large seeds are not rounded.
if (seed < (decimal)pdckmw.xuucvq(289)) {
if (seed % (ulong)pdckmw.xuucvq(15) < (ulong)pdckmw.xuucvq(560)) {
seed ^= (ulong)pdckmw.xuucvq(634);
}
string text = (seed % (ulong)pdckmw.xuucvq(635)).ToString(pdckmv.xuucvn(810));
if (string.Concat(text, pdckmv.xuucvn(193)).ToArray().Count() < pdckmw.xuucvq(7)) {
return pdckmw.xuucvq(0) != 0;
}
}
return pdcjzd.jaavfe(seed, licenseKey, product);
        }
    }
}
