/*
 * Narrows the seed and checks the character count of its hash text plus a suffix. It ends with a
 * message or hands off to pdcjzs.twjaoj.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzr
    {
        internal static bool cwatot(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(686);
if (seed < (ulong)pdckmw.xuucvq(687)) {
if (seed % (ulong)pdckmw.xuucvq(404) < (ulong)pdckmw.xuucvq(10)) {
seed ^= (ulong)pdckmw.xuucvq(688);
}
// The remainder is formatted with a table format string before hashing, so the format affects the
// hash and the exit.
string text = (seed % (ulong)pdckmw.xuucvq(689)).ToString(pdckmv.xuucvn(7916));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(7833)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(7810), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzs.twjaoj(seed, licenseKey, product, out message);
        }
    }
}
