/*
 * Applies this step's modulus and threshold, XORs when the inner remainder is small, then runs the
 * hash-length test. Otherwise it delegates to pdcjzx.rbtavg.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzw
    {
        internal static bool ngvobx(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(708);
if (seed < (ulong)pdckmw.xuucvq(709)) {
if (seed % (ulong)pdckmw.xuucvq(710) < (ulong)pdckmw.xuucvq(28)) {
seed ^= (ulong)pdckmw.xuucvq(486);
}
// The remainder modulus here differs from the one applied to the seed at the top of the method.
string text = (seed % (ulong)pdckmw.xuucvq(101)).ToString(pdckmv.xuucvn(7724));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(8155)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(8156), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzx.rbtavg(seed, licenseKey, product, out message);
        }
    }
}
