/*
 * Performs this step's modulo, optional XOR and hash-length test. Seeds not stopped here continue,
 * with key and product, to pdcjzt.bsxqfq.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzs
    {
        internal static bool twjaoj(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(690);
if (seed < (ulong)pdckmw.xuucvq(691)) {
if (seed % (ulong)pdckmw.xuucvq(692) < (ulong)pdckmw.xuucvq(4)) {
seed ^= (ulong)pdckmw.xuucvq(693);
}
string text = (seed % (ulong)pdckmw.xuucvq(326)).ToString(pdckmv.xuucvn(7871));
int hash = text.GetHashCode();
// ToArray then Count simply counts the characters of the concatenated string.
if (string.Concat(hash.ToString(), pdckmv.xuucvn(7847)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(7848), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzt.bsxqfq(seed, licenseKey, product, out message);
        }
    }
}
