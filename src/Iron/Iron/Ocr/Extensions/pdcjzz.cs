/*
 * Repeats the reduce, XOR and hash-length test with its own table indexes. Seeds not stopped here
 * continue to pdckaa.xucceh.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzz
    {
        internal static bool vwuhbk(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(719);
if (seed < (ulong)pdckmw.xuucvq(720)) {
if (seed % (ulong)pdckmw.xuucvq(721) < (ulong)pdckmw.xuucvq(22)) {
seed ^= (ulong)pdckmw.xuucvq(722);
}
string text = (seed % (ulong)pdckmw.xuucvq(126)).ToString(pdckmv.xuucvn(8098));
int hash = text.GetHashCode();
// The exit compares the hash text length plus a suffix against a table threshold, not the seed's
// own digits.
if (string.Concat(hash.ToString(), pdckmv.xuucvn(8105)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(8019), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdckaa.xucceh(seed, licenseKey, product, out message);
        }
    }
}
