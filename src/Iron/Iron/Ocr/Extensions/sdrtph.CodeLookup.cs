/*
 * Maps a code string to a result string through three dictionaries chosen by the code's length.
 * Any miss returns the same fallback string from sdruhm.aaxlid(48036). The file also declares a
 * four-value block kind.
 */
namespace Iron.Ocr.Extensions
{
    internal partial class sdrtph
    {
        private partial class vbsibn
        {
            public string Lookup(string code)
            {
                // Codes of the first length are upper-cased before lookup, so lxwsrh keys must be
                // stored upper-case.
                if (code.Length == sdruhn.aaxlig(4) && lxwsrh.ContainsKey(code.ToUpper()))
                {
                    return lxwsrh[code.ToUpper()];
                }

                if (code.Length == sdruhn.aaxlig(6))
                {
                    // Either dictionary lets the code in, but the pattern check below decides
                    // which one is read. A code present only in the other dictionary still gets
                    // the fallback.
                    if (lxwsri.ContainsKey(code.ToUpper()) || lxwsrj.ContainsKey(code))
                    {
                        // Codes that fail the pattern are read from lxwsri with upper-casing.
                        // Matching codes are read from lxwsrj with exact case.
                        if (!MatchesCasePattern(code))
                        {
                            return lxwsri.ContainsKey(code.ToUpper()) ? lxwsri[code.ToUpper()] : sdruhm.aaxlid(48036);
                        }

                        return lxwsrj.ContainsKey(code) ? lxwsrj[code] : sdruhm.aaxlid(48036);
                    }
                }

                // A null code never reaches this line, because code.Length throws
                // NullReferenceException first.
                return sdruhm.aaxlid(48036);
            }

            private static bool MatchesCasePattern(string code)
            {
                string pattern = sdruhm.aaxlid(47948);
                return System.Text.RegularExpressions.Regex.IsMatch(code, pattern);
            }
        }

        internal enum BlockType
        {
            None,

            Text,

            Table,

            Image
        }
    }
}
