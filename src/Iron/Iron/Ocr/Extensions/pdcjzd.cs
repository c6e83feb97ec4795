/*
 * Repeats the previous step's pattern with its own table indexes. A seed that is not stopped
 * continues to pdcjze.wsytjf after its modulo and possible XOR.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzd
    {
        internal static bool jaavfe(ulong seed, string licenseKey, pdcjtq product) {
seed %= (ulong)pdckmw.xuucvq(636);
if (seed < (decimal)pdckmw.xuucvq(289)) {
if (seed % (ulong)pdckmw.xuucvq(637) < (ulong)pdckmw.xuucvq(526)) {
// The XOR changes the seed that later steps receive, not only this local check.
seed ^= (ulong)pdckmw.xuucvq(638);
}
string text = (seed % (ulong)pdckmw.xuucvq(639)).ToString(pdckmv.xuucvn(246));
if (string.Concat(text, pdckmv.xuucvn(250)).ToArray().Count() < pdckmw.xuucvq(7)) {
return pdckmw.xuucvq(0) != 0;
}
}
return pdcjze.wsytjf(seed, licenseKey, product);
        }
    }
}
