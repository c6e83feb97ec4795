/*
 * Another chain step: seed reduction, conditional XOR and a hash-length test that either returns
 * with a message or forwards to pdcjzy.nyngeo.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzx
    {
        internal static bool rbtavg(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(711);
if (seed < (ulong)pdckmw.xuucvq(712)) {
// Here the XOR limit is the same table entry used as the length threshold in the check below.
if (seed % (ulong)pdckmw.xuucvq(713) < (ulong)pdckmw.xuucvq(7)) {
seed ^= (ulong)pdckmw.xuucvq(714);
}
string text = (seed % (ulong)pdckmw.xuucvq(715)).ToString(pdckmv.xuucvn(8177));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(8190)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(8167), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzy.nyngeo(seed, licenseKey, product, out message);
        }
    }
}
