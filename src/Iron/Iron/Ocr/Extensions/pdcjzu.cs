/*
 * Same reduce, XOR and hash-length pattern with its own indexes. It returns with a message or
 * forwards to pdcjzv.kxneri.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzu
    {
        internal static bool vpduig(ulong seed, string licenseKey, pdcjtq product, out string message) {
// Every step reduces the seed again, so the value passed down stays below each step's modulus.
seed %= (ulong)pdckmw.xuucvq(699);
if (seed < (ulong)pdckmw.xuucvq(700)) {
if (seed % (ulong)pdckmw.xuucvq(701) < (ulong)pdckmw.xuucvq(131)) {
seed ^= (ulong)pdckmw.xuucvq(702);
}
string text = (seed % (ulong)pdckmw.xuucvq(703)).ToString(pdckmv.xuucvn(7779));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(7785)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(7698), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            return pdcjzv.kxneri(seed, licenseKey, product, out message);
        }
    }
}
