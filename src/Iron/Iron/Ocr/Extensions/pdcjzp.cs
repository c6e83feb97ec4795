/*
 * Another reduction, XOR and hash-length step. It returns early with a seed-bearing message or
 * forwards the seed, key and product to pdcjzq.jchpov.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzp
    {
        internal static bool qjshok(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(676);
if (seed < (ulong)pdckmw.xuucvq(677)) {
if (seed % (ulong)pdckmw.xuucvq(678) < (ulong)pdckmw.xuucvq(9)) {
seed ^= (ulong)pdckmw.xuucvq(679);
}
string text = (seed % (ulong)pdckmw.xuucvq(680)).ToString(pdckmv.xuucvn(289));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(302)).ToArray().Count() < pdckmw.xuucvq(7)) {
// Formatting happens after the modulo and any XOR, so the reported number is this step's reduced
// seed.
message = string.Format(pdckmv.xuucvn(7895), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzq.jchpov(seed, licenseKey, product, out message);
        }
    }
}
