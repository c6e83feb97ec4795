/*
 * Repeats the reduce, XOR and hash-length test with its own table indexes. It stops with a message
 * or continues to pdcjzr.cwatot.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzq
    {
        internal static bool jchpov(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(681);
// Seeds at or above this threshold skip the whole block and go straight to the next step.
if (seed < (ulong)pdckmw.xuucvq(682)) {
if (seed % (ulong)pdckmw.xuucvq(683) < (ulong)pdckmw.xuucvq(4)) {
seed ^= (ulong)pdckmw.xuucvq(684);
}
string text = (seed % (ulong)pdckmw.xuucvq(685)).ToString(pdckmv.xuucvn(7885));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(7924)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(7934), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzr.cwatot(seed, licenseKey, product, out message);
        }
    }
}
