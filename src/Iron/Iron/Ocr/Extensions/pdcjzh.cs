/*
 * Last of the seed-only reduction steps. It forwards to pdcjzi.siebqh, where the current time and
 * a static flag come into play.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzh
    {
        internal static bool ykxxhv(ulong seed, string licenseKey, pdcjtq product) {
    // The value this step forwards is the seed reduced below this modulus, possibly XORed.
    seed %= (ulong)pdckmw.xuucvq(652);
if (seed < (decimal)pdckmw.xuucvq(49)) {
if (seed % (ulong)pdckmw.xuucvq(653) < (ulong)pdckmw.xuucvq(19)) {
seed ^= (ulong)pdckmw.xuucvq(654);
}
string text = (seed % (ulong)pdckmw.xuucvq(655)).ToString(pdckmv.xuucvn(20));
if (string.Concat(text, pdckmv.xuucvn(24)).ToArray().Count() < pdckmw.xuucvq(7)) {
return pdckmw.xuucvq(0) != 0;
}
}
return pdcjzi.siebqh(seed, licenseKey, product);
        }
    }
}
