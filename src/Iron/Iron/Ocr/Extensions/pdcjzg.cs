/*
 * Applies another modulo, conditional XOR and string-length test to the seed. Seeds not stopped by
 * the test go on to pdcjzh.ykxxhv.
 */
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    internal static class pdcjzg
    {
        internal static bool pmraqq(ulong seed, string licenseKey, pdcjtq product) {
seed %= (ulong)pdckmw.xuucvq(649);
if (seed < (decimal)pdckmw.xuucvq(614)) {
// This nested test only decides whether to XOR. It never ends the method.
if (seed % (ulong)pdckmw.xuucvq(39) < (ulong)pdckmw.xuucvq(624)) {
seed ^= (ulong)pdckmw.xuucvq(650);
}
string text = (seed % (ulong)pdckmw.xuucvq(651)).ToString(pdckmv.xuucvn(75));
if (string.Concat(text, pdckmv.xuucvn(79)).ToArray().Count() < pdckmw.xuucvq(7)) {
return pdckmw.xuucvq(0) != 0;
}
}
return pdcjzh.ykxxhv(seed, licenseKey, product);
        }
    }
}
