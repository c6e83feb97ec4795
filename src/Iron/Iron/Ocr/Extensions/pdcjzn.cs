/*
 * Continues the chain by reducing the seed and testing a hash-length condition. On an early stop
 * it sets the message itself; otherwise pdcjzo.jowjqd sets it.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzn
    {
        internal static bool jlaprk(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(668);
if (seed < (ulong)pdckmw.xuucvq(669)) {
if (seed % (ulong)pdckmw.xuucvq(670) < (ulong)pdckmw.xuucvq(9)) {
seed ^= (ulong)pdckmw.xuucvq(671);
}
string text = (seed % (ulong)pdckmw.xuucvq(672)).ToString(pdckmv.xuucvn(329));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(374)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(358), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
// On this path message is left for the later steps to assign.
return pdcjzo.jowjqd(seed, licenseKey, product, out message);
        }
    }
}
