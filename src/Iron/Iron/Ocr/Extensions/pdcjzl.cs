/*
 * Same message-reporting pattern with its own table indexes. A seed not stopped here goes on to
 * pdcjzm.slapuc with the key and product.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzl
    {
        internal static bool vtwthd(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(661);
if (seed < (ulong)pdckmw.xuucvq(662)) {
if (seed % (ulong)pdckmw.xuucvq(616) < (ulong)pdckmw.xuucvq(22)) {
seed ^= (ulong)pdckmw.xuucvq(663);
}
string text = (seed % (ulong)pdckmw.xuucvq(539)).ToString(pdckmv.xuucvn(510));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(485)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(494), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzm.slapuc(seed, licenseKey, product, out message);
        }
    }
}
