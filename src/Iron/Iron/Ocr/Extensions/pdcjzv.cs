/*
 * Reduces the seed, optionally XORs it, and tests its hash text. It either sets a seed-bearing
 * message and returns, or continues to pdcjzw.ngvobx.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzv
    {
        internal static bool kxneri(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(704);
if (seed < (ulong)pdckmw.xuucvq(705)) {
if (seed % (ulong)pdckmw.xuucvq(247) < (ulong)pdckmw.xuucvq(67)) {
// This XOR uses the same table entry as the one in pdcjzy.nyngeo.
seed ^= (ulong)pdckmw.xuucvq(706);
}
string text = (seed % (ulong)pdckmw.xuucvq(707)).ToString(pdckmv.xuucvn(7687));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(7692)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(7734), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzw.ngvobx(seed, licenseKey, product, out message);
        }
    }
}
