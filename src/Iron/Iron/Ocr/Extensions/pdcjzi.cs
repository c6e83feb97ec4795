/*
 * Adds the current millisecond to the seed and compares two strings built from it and the key. It
 * records the outcome in a process-wide flag. Once the flag is set, it returns a table-derived
 * result; otherwise it delegates the key and product to pdckdu.ajudzi.
 */
namespace Iron.Ocr.Extensions
{
    using Iron.Ocr.Extensions;

    internal static class pdcjzi
    {
        /// <summary>
        /// The flag is static and only ever assigned when false, so after becoming true it stays
        /// true for the process and later calls skip pdckdu.ajudzi.
        /// </summary>
        internal static bool isMatched;
        internal static bool siebqh(ulong seed, string licenseKey, pdcjtq product) {
// Millisecond is 0 to 999, so identical inputs can give different seeds on different calls.
seed+= (ulong)System.DateTime.Now.Millisecond;
string text = seed.ToString() + string.Format(pdckmv.xuucvn(13), licenseKey, seed.GetHashCode());
if (isMatched == false){
isMatched = text == (seed).ToString(pdckmv.xuucvn(37));
}

if (isMatched == true){
string formatted = string.Format(pdckmv.xuucvn(43), (seed).GetHashCode());
var trimmed = formatted.Substring(pdckmw.xuucvq(0), formatted.Length-pdckmw.xuucvq(1));
return pdckmw.xuucvq(1) != 0;}
            return pdckdu.ajudzi(licenseKey, product);
        }
    }
}
