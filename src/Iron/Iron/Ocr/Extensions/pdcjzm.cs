/*
 * Reduces and possibly XORs the seed, then tests the length of its hash text. It either ends with
 * a formatted message or delegates to pdcjzn.jlaprk.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzm
    {
        internal static bool slapuc(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(664);
if (seed < (ulong)pdckmw.xuucvq(665)) {
if (seed % (ulong)pdckmw.xuucvq(32) < (ulong)pdckmw.xuucvq(28)) {
seed ^= (ulong)pdckmw.xuucvq(666);
}
string text = (seed % (ulong)pdckmw.xuucvq(667)).ToString(pdckmv.xuucvn(419));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(423)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(431), seed);
// Unlike the seed-only steps, these comparisons are done as ulong rather than decimal.
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
return pdcjzn.jlaprk(seed, licenseKey, product, out message);
        }
    }
}
