/*
 * Turns a caller's pattern into a regular expression by escaping it, rewriting two escaped
 * sequences and wrapping the result in a fixed prefix and suffix. Both constructors apply that
 * conversion before the Regex base compiles the pattern.
 */
using System.Text.RegularExpressions;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyxx : Regex
    {

        public static string unpbjs(string pattern)
        {
            return tlpziq.toyflg(tlqbmy.cxgscu("", 59114), tlqbmv.cxgscu(975)) + Regex.Escape(pattern).Replace(tlpziq.toyflg(tlqbmy.cxgscu("", 62563), tlqbmv.cxgscu(976)), tlpziq.toyflg(tlqbmy.cxgscu("", 60908), tlqbmv.cxgscu(977))).Replace(tlpziq.toyflg(tlqbmy.cxgscu("", 62851), tlqbmv.cxgscu(978)), tlpziq.toyflg(tlqbmy.cxgscu("", 60568), tlqbmv.cxgscu(979))) + tlpziq.toyflg(tlqbmy.cxgscu("", 63461), tlqbmv.cxgscu(980));
        }

        public static bool qjw(string text)
        {
            // IndexOfAny gives -1 only when no character of the decoded set occurs in text, so an
            // empty string returns true.
            return text.IndexOfAny(tlpziq.toyflg(tlqbmy.cxgscu("", 62018), tlqbmv.cxgscu(981)).ToCharArray()) == -1;
        }

        public tlpyxx(string pattern)
            : base(unpbjs(pattern))
        {
        }

        public tlpyxx(string pattern, RegexOptions options)
            : base(unpbjs(pattern), options)
        {
        }
    }
}
