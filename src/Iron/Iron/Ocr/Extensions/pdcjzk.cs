/*
 * Reduces the seed, may XOR it, and hashes its formatted remainder. If the hash text plus a suffix
 * is short enough, it returns a table-derived result with a message. Otherwise it forwards to
 * pdcjzl.vtwthd.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzk
    {
        internal static bool cirtib(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(657);
if (seed < (ulong)pdckmw.xuucvq(658)) {
if (seed % (ulong)pdckmw.xuucvq(524) < (ulong)pdckmw.xuucvq(28)) {
seed ^= (ulong)pdckmw.xuucvq(659);
}
string text = (seed % (ulong)pdckmw.xuucvq(660)).ToString(pdckmv.xuucvn(467));
// The int hash renders as 1 to 11 characters, from "0" to "-2147483648", so the exit depends on
// the hash's magnitude and sign.
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(465)).ToArray().Count() < pdckmw.xuucvq(7)) {
// On early exit the message embeds the seed as reduced and possibly XORed in this step.
message = string.Format(pdckmv.xuucvn(457), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
return pdcjzl.vtwthd(seed, licenseKey, product, out message);
        }
    }
}
