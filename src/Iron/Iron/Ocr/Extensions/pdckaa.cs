/*
 * Final shown step of the reporting chain: reduces and possibly XORs the seed, tests its hash
 * text, and either returns with a message or hands off to pdckab.xntryv.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdckaa
    {
        internal static bool xucceh(ulong seed, string licenseKey, pdcjtq product, out string message) {
seed %= (ulong)pdckmw.xuucvq(723);
if (seed < (ulong)pdckmw.xuucvq(724)) {
if (seed % (ulong)pdckmw.xuucvq(725) < (ulong)pdckmw.xuucvq(4)) {
seed ^= (ulong)pdckmw.xuucvq(726);
}
string text = (seed % (ulong)pdckmw.xuucvq(727)).ToString(pdckmv.xuucvn(8000));
int hash = text.GetHashCode();
if (string.Concat(hash.ToString(), pdckmv.xuucvn(8013)).ToArray().Count() < pdckmw.xuucvq(7)) {
message = string.Format(pdckmv.xuucvn(8054), seed);
var trimmed = message.Substring(pdckmw.xuucvq(0), message.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(0) != 0;}
}
            // The seed handed on carries every reduction and XOR applied since the fixed starting
            // value.
            return pdckab.xntryv(seed, licenseKey, product, out message);
        }
    }
}
