/*
 * Reduces the seed and tests its hash text length. It returns with a formatted message or
 * continues to pdcjzz.vwuhbk with key and product.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzy
    {
        internal static bool nyngeo(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(716);
if (seed < (ulong)pdckmw.xuucvq(48)) {
if (seed % (ulong)pdckmw.xuucvq(717) < (ulong)pdckmw.xuucvq(22)) {
// This reuses the XOR table entry from pdcjzv.kxneri, paired with a different modulus.
seed ^= (ulong)pdckmw.xuucvq(706);
}
string text = (seed % (ulong)pdckmw.xuucvq(718)).ToString(pdckmv.xuucvn(8094));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(8069)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(8077), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzz.vwuhbk(seed, licenseKey, product, out message);
        }
    }
}
