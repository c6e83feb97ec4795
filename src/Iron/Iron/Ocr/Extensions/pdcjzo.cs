/*
 * Applies this step's modulus, threshold and XOR to the seed, hashes the formatted remainder, and
 * either returns with a message or continues to pdcjzp.qjshok.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzo
    {
        internal static bool jowjqd(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(673);
if (seed < (ulong)pdckmw.xuucvq(674)) {
// The XOR decision uses a second, separate modulus of the already reduced seed.
if (seed % (ulong)pdckmw.xuucvq(124) < (ulong)pdckmw.xuucvq(4)) {
seed ^= (ulong)pdckmw.xuucvq(675);
}
string text = (seed % (ulong)pdckmw.xuucvq(411)).ToString(pdckmv.xuucvn(284));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(267)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(268), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
return pdcjzp.qjshok(seed, licenseKey, product, out message);
        }
    }
}
