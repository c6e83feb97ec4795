/*
 * One more seed-reduction step with its own table indexes and an early-exit length test. Otherwise
 * it delegates to pdcjzf.nyioje.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjze
    {
        internal static bool wsytjf(ulong seed, string licenseKey, pdcjtq product) {
// Afterwards the seed lies between zero and the modulus minus one. A zero modulus would throw
// DivideByZeroException.
seed %= (ulong)pdckmw.xuucvq(640);
if (seed < (decimal)pdckmw.xuucvq(41)) {
if (seed % (ulong)pdckmw.xuucvq(641) < (ulong)pdckmw.xuucvq(77)) {
seed ^= (ulong)pdckmw.xuucvq(642);
}
string text = (seed % (ulong)pdckmw.xuucvq(643)).ToString(pdckmv.xuucvn(135));
if (string.Concat(text, pdckmv.xuucvn(139)).ToArray().Count() < pdckmw.xuucvq(7)) {
return pdckmw.xuucvq(0) != 0;
}
}
return pdcjzf.nyioje(seed, licenseKey, product);
        }
    }
}
