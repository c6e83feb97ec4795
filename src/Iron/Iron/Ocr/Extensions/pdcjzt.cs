/*
 * Reduces the seed, may XOR it, and tests its hash text length. It either returns with a formatted
 * message or delegates to pdcjzu.vpduig.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzt
    {
        internal static bool bsxqfq(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(694);
if (seed < (ulong)pdckmw.xuucvq(695)) {
// The XOR only runs when the seed's remainder under this second modulus is below the table limit.
if (seed % (ulong)pdckmw.xuucvq(696) < (ulong)pdckmw.xuucvq(22)) {
seed ^= (ulong)pdckmw.xuucvq(697);
}
string text = (seed % (ulong)pdckmw.xuucvq(698)).ToString(pdckmv.xuucvn(7773));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(7748)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(7757), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzu.vpduig(seed, licenseKey, product, out message);
        }
    }
}
