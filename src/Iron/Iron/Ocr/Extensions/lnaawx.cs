/*
 * Parses a license key string into named segments and answers questions about the license's tier
 * and flags. The constructor normalizes the key with hiflsw and checks it in hiflsv. It then
 * splits the key on a separator character: the first three segments, a reversed middle block and
 * the last four segments become read-only fields, and the last segment is parsed as a date. The
 * instance properties test the third-from-last and second-from-last segments against fixed
 * strings. The static hifls* methods repeat the same tests on a raw key without building an
 * instance, so they skip the prefix check and the date parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal class lnaawx
    {
        /// <summary>
        /// Markers looked for inside the second-from-last segment (fudmdw) through lnaawz.sbwywa.
        /// </summary>
        private static readonly string fudmdh = lnabdn.iciglr(61384);
        private static readonly string fudmdi = lnabdn.iciglr(61395);
        private static readonly string fudmdj = lnabdn.iciglr(61399);
        private static readonly string fudmdk = lnabdn.iciglr(61413);
        /// <summary>
        /// Public prefixes compared with the start of the third-from-last segment (fudmdv),
        /// ignoring case.
        /// </summary>
        public static readonly string fudmdl = lnabdn.iciglr(61421);
        public static readonly string fudmdm = lnabdn.iciglr(61424);
        public static readonly string fudmdn = lnabdn.iciglr(61426);
        private readonly string fudmdo;
        private readonly lnaalw fudmdp;
        private readonly string fudmdq;
        private readonly string fudmdr;
        private readonly string fudmds;
        private readonly string fudmdt;
        private readonly string fudmdu;
        private readonly string fudmdv;
        private readonly string fudmdw;
        private readonly string fudmdx;
        /// <summary>
        /// Parsed from the last segment by hiflsy during construction, so a built instance always
        /// holds a parsed date.
        /// </summary>
        private readonly DateTime fudmdy;

        public string jwjmej => fudmdo;
        public lnaalw jwjmek => fudmdp;
        public string jwjmel => fudmdq;
        public string jwjmem => fudmdr;
        public string jwjmen => fudmds;
        public string jwjmeo => fudmdt;
        public string jwjmep => fudmdu;
        public string jwjmeq => fudmdv;
        public string jwjmer => fudmdw;
        public string jwjmes => fudmdx;
        public DateTime jwjmet => fudmdy;

        public bool jwjmeu
        {
            get { return jwjmeq.StartsWith(fudmdn, StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool jwjmev
        {
            get { return jwjmeq.StartsWith(fudmdl, StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool jwjmew
        {
            get { return jwjmeq.StartsWith(fudmdm, StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool jwjmex
        {
            get { return lnaawz.sbwywa(jwjmer, fudmdh, StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool jwjmey
        {
            get
            {
                // True when either the fudmdh marker or the fudmdi marker matches in the
                // second-from-last segment.
                if (!lnaawz.sbwywa(jwjmer, fudmdh, StringComparison.InvariantCultureIgnoreCase))
                    return lnaawz.sbwywa(jwjmer, fudmdi, StringComparison.InvariantCultureIgnoreCase);
                return true;
            }
        }

        public bool jwjmez
        {
            get { return lnaawz.sbwywa(jwjmer, fudmdj, StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool jwjmfa
        {
            get { return lnaawz.sbwywa(jwjmer, fudmdk, StringComparison.InvariantCultureIgnoreCase); }
        }

        /// <summary>
        /// The number is read from the second-from-last segment only when the third-from-last has
        /// the fudmdl prefix; otherwise the result is 0. hiflsu returns -1 when its pattern does
        /// not match.
        /// </summary>
        public int jwjmfb
        {
            get
            {
                if (jwjmev)
                    return hiflsu(jwjmer);
                return 0;
            }
        }

        /// <summary>
        /// True only when neither jwjmey nor jwjmeu holds.
        /// </summary>
        public bool jwjmfc => jwjmey ? false : (jwjmeu ? 1 : 0) == 0;

        /// <summary>
        /// True only when none of jwjmey, jwjmez and jwjmeu hold.
        /// </summary>
        public bool jwjmfd => jwjmey || jwjmez ? false : (jwjmeu ? 1 : 0) == 0;

        /// <summary>
        /// jwjmey alone makes this true; otherwise it is true only when neither the fudmdn prefix
        /// nor the fudmdl prefix is present.
        /// </summary>
        public bool jwjmfe
        {
            get
            {
                if (!jwjmey)
                {
                    if (!jwjmeu)
                        return (jwjmev ? 1 : 0) == 0;
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// True only when none of jwjmeu, jwjmex and jwjmez hold.
        /// </summary>
        public bool jwjmff => jwjmeu || jwjmex ? false : (jwjmez ? 1 : 0) == 0;

        public lnaawx(string namusw, lnaalw namusx)
        {
            // An empty or null key is logged and rejected before any parsing.
            if (namusw == null || namusw == "")
            {
                string stringobjectLiteral = lnabdn.iciglr(60354);
                EvtaLiaware.Logger.Log(stringobjectLiteral, (ConsoleColor)lnabdo.iciglu(12));
                throw new LicensingException(stringobjectLiteral);
            }

            // hiflsv throws LicensingException when the prefix check fails or there are too few
            // segments, so the indexing below relies on the minimum count it enforces.
            string text = hiflsv(namusw, namusx);
            string[] strArray = text.Split((char)lnabdo.iciglu(23));
            fudmdo = namusw;
            fudmdp = namusx;
            fudmdq = strArray[0];
            fudmdr = strArray[1];
            fudmds = strArray[2];
            // Segments from index 3 onward are joined back together with a separator string,
            // taking a count that depends on the total length. The characters of the joined result
            // are then reversed.
            fudmdt = new string(string.Join(lnabdn.iciglr(60402), ((IEnumerable<string>)strArray).Skip(3)
                .Take(strArray.Length - lnabdo.iciglu(27))).Reverse<char>().ToArray<char>());
            // The last four segments are indexed from the end. With nine segments, for example,
            // they are indices 5, 6, 7 and 8.
            fudmdu = strArray[strArray.Length - 4];
            fudmdv = strArray[strArray.Length - 3];
            fudmdw = strArray[strArray.Length - 2];
            fudmdx = strArray[strArray.Length - 1];
            fudmdy = hiflsy(jwjmes);
        }

        /// <summary>
        /// Returns null instead of throwing: any exception from the constructor is logged with its
        /// message and swallowed.
        /// </summary>
        public static lnaawx hiflsk(string namusw, lnaalw namusx)
        {
            try
            {
                return new lnaawx(namusw, namusx);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log(lnabdn.iciglr(60292) + ex.Message + lnabdn.iciglr(59982),
                    (ConsoleColor)lnabdo.iciglu(12));
            }

            return null;
        }

        /// <summary>
        /// Each static check below normalizes the raw key with hiflsw and splits it on the same
        /// separator. It returns false, null or 0 when the key is null, empty or has fewer segments
        /// than the minimum. This one gives the same answer as jwjmev.
        /// </summary>
        public static bool hiflsl(string namusw)
        {
            if (namusw == null || namusw == "")
                return false;
            string[] strArray = hiflsw(namusw).Split((char)lnabdo.iciglu(23));
            if (strArray.Length < lnabdo.iciglu(32))
                return false;
            string a = strArray[strArray.Length - 3];
            return a.StartsWith(fudmdl, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Same test as the jwjmey property, applied to the second-from-last segment.
        /// </summary>
        public static bool hiflsm(string namusw)
        {
            if (namusw == null || namusw == "")
                return false;
            string[] strArray = hiflsw(namusw).Split((char)lnabdo.iciglu(23));
            if (strArray.Length < lnabdo.iciglu(32))
                return false;
            string b = strArray[strArray.Length - 2];
            if (!lnaawz.sbwywa(b, fudmdh, StringComparison.InvariantCultureIgnoreCase))
                return lnaawz.sbwywa(b, fudmdi, StringComparison.InvariantCultureIgnoreCase);
            return true;
        }

        /// <summary>
        /// Matches jwjmff, but also returns false when the fudmdk marker (jwjmfa) is present.
        /// </summary>
        public static bool hiflsn(string namusw)
        {
            if (namusw == null || namusw == "")
                return false;
            string[] strArray = hiflsw(namusw).Split((char)lnabdo.iciglu(23));
            if (strArray.Length < lnabdo.iciglu(32))
                return false;
            string str1 = strArray[strArray.Length - 3];
            string b = strArray[strArray.Length - 2];
            return !lnaawz.sbwywa(b, fudmdh, StringComparison.InvariantCultureIgnoreCase) &&
                   !lnaawz.sbwywa(b, fudmdj, StringComparison.InvariantCultureIgnoreCase) &&
                   !lnaawz.sbwywa(b, fudmdk, StringComparison.InvariantCultureIgnoreCase) &&
                   (str1.StartsWith(fudmdn, StringComparison.InvariantCultureIgnoreCase) ? 1 : 0) == 0;
        }

        /// <summary>
        /// True when the third-from-last segment has the fudmdn prefix and the second-from-last
        /// lacks the fudmdk marker.
        /// </summary>
        public static bool hiflso(string namusw)
        {
            if (namusw == null || namusw == "")
                return false;
            string[] strArray = hiflsw(namusw).Split((char)lnabdo.iciglu(23));
            if (strArray.Length < lnabdo.iciglu(32))
                return false;
            string str1 = strArray[strArray.Length - 3];
            string b = strArray[strArray.Length - 2];
            return str1.StartsWith(fudmdn, StringComparison.InvariantCultureIgnoreCase) &&
                   (lnaawz.sbwywa(b, fudmdk, StringComparison.InvariantCultureIgnoreCase) ? 1 : 0) == 0;
        }

        /// <summary>
        /// Picks one fixed string by checking the prefixes in order fudmdn, fudmdl, fudmdm. Within
        /// fudmdn the fudmdk marker chooses between two strings. Within fudmdm the fudmdh marker is
        /// checked before the fudmdj marker. A segment with none of the three prefixes yields null.
        /// </summary>
        public static string hiflsp(string namusw)
        {
            if (namusw == null || namusw == "")
                return null;
            string[] strArray = hiflsw(namusw).Split((char)lnabdo.iciglu(23));
            if (strArray.Length < lnabdo.iciglu(32))
                return null;
            string str = strArray[strArray.Length - 3];
            string b = strArray[strArray.Length - 2];
            if (str.StartsWith(fudmdn, StringComparison.InvariantCultureIgnoreCase))
                return !lnaawz.sbwywa(b, fudmdk, StringComparison.InvariantCultureIgnoreCase)
                    ? lnabdn.iciglr(60006)
                    : lnabdn.iciglr(60023);
            if (str.StartsWith(fudmdl, StringComparison.InvariantCultureIgnoreCase))
                return lnabdn.iciglr(60031);
            if (!str.StartsWith(fudmdm, StringComparison.InvariantCultureIgnoreCase))
                return null;
            if (lnaawz.sbwywa(b, fudmdh, StringComparison.InvariantCultureIgnoreCase))
                return lnabdn.iciglr(59916);
            return lnaawz.sbwywa(b, fudmdj, StringComparison.InvariantCultureIgnoreCase)
                ? lnabdn.iciglr(59927)
                : lnabdn.iciglr(60100);
        }

        public static bool hiflsq(string namusw)
        {
            if (namusw == null || namusw == "")
                return false;
            string[] strArray = hiflsw(namusw).Split((char)lnabdo.iciglu(23));
            if (strArray.Length < lnabdo.iciglu(32))
                return false;
            string a = strArray[strArray.Length - 2];
            return lnaawz.sbwywa(a, fudmdk, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Unlike jwjmfb, this does not check the fudmdl prefix first, so it can return -1 from
        /// hiflsu for a key of any tier.
        /// </summary>
        public static int hiflsr(string namusw)
        {
            if (namusw == null || namusw == "")
                return 0;
            string[] strArray = hiflsw(namusw).Split((char)lnabdo.iciglu(23));
            if (strArray.Length < lnabdo.iciglu(32))
                return 0;
            string namusw1 = strArray[strArray.Length - 2];
            return hiflsu(namusw1);
        }

        /// <summary>
        /// Null is returned only for null, empty or short input. A last segment that fails to parse
        /// still throws LicensingException from hiflsy.
        /// </summary>
        public static DateTime? hiflss(string namusw)
        {
            if (namusw == null || namusw == "")
                return null;
            string[] strArray = hiflsw(namusw).Split((char)lnabdo.iciglu(23));
            if (strArray.Length < lnabdo.iciglu(32))
                return null;
            string namusw1 = strArray[strArray.Length - 1];
            return hiflsy(namusw1);
        }

        /// <summary>
        /// Returns the first capture group of a fixed pattern as an invariant-culture integer. It
        /// returns -1 when there is no match, and int.Parse throws if the captured digits overflow
        /// an int.
        /// </summary>
        private static int hiflsu(string namusw)
        {
            string pattern = lnabdn.iciglr(60695);
            Match match = Regex.Match(namusw, pattern, (RegexOptions)lnabdo.iciglu(70));
            if (!match.Success)
                return -1;
            return int.Parse(match.Groups[1].Value, (IFormatProvider)CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// When namusx is null, the expected prefix is taken from the key's own first segment. When
        /// namusx is given, it comes from namusx.witowg, uppercased, trimmed and with a substring
        /// replaced. A second fixed prefix is also accepted.
        /// </summary>
        private string hiflsv(string namusw, lnaalw namusx)
        {
            string strA = namusw;
            string str = hiflsw(namusw);
            string b = namusx != null
                ? namusx.witowg.ToUpperInvariant().Trim().Replace(lnabdn.iciglr(60879), lnabdn.iciglr(60885))
                : str.Split((char)lnabdo.iciglu(23)).First<string>().ToUpperInvariant().Trim();
            if (!str.StartsWith(b, StringComparison.InvariantCultureIgnoreCase) &&
                !str.StartsWith(lnabdn.iciglr(60887), StringComparison.InvariantCultureIgnoreCase))
            {
                string stringobjectLiteral = lnabdn.iciglr(60918);
                EvtaLiaware.Logger.Log(stringobjectLiteral, (ConsoleColor)lnabdo.iciglu(12));
                throw new LicensingException(stringobjectLiteral);
            }

            // The segment count is checked after the prefix, so a wrong prefix is reported even
            // for a short key.
            if (((IEnumerable<string>)str.Split((char)lnabdo.iciglu(23))).Count<string>() < lnabdo.iciglu(32))
            {
                EvtaLiaware.Logger.Log(lnabdn.iciglr(60851), (ConsoleColor)lnabdo.iciglu(12));
                // The exception text includes the raw, unnormalized key and witowg, or nothing in
                // its place when namusx is null.
                throw new LicensingException(lnabdn.iciglr(60426) + (namusx != null ? namusx.witowg : (string)null) +
                                             lnabdn.iciglr(60433) + strA + lnabdn.iciglr(60474));
            }

            return str;
        }

        /// <summary>
        /// Removes every match of a fixed regex pattern, then replaces one fixed substring with
        /// another through lnaawz.sbwyvx. The segment splitting everywhere else depends on this
        /// normalized form.
        /// </summary>
        private static string hiflsw(string namusw)
        {
            string input = Regex.Replace(namusw, lnabdn.iciglr(61304), "");
            string oldValue = lnabdn.iciglr(61308);
            string newValue = lnabdn.iciglr(61310);
            return lnaawz.sbwyvx(input, oldValue, newValue);
        }

        /// <summary>
        /// Keeps only the last three parts after splitting on a character, in their original order.
        /// For example, parts a, b, c, d give b, c, d joined by the separator string. Fewer than
        /// three parts are all kept.
        /// </summary>
        private static string hiflsx(string namusw)
        {
            string[] strArray = namusw.Split((char)lnabdo.iciglu(18));
            return string.Join(lnabdn.iciglr(61184),
                ((IEnumerable<string>)strArray).Reverse<string>().Take<string>(3).Reverse<string>().ToArray<string>());
        }

        /// <summary>
        /// The date is parsed exactly against a fixed format with the invariant culture. Any
        /// failure, including one from hiflsx, is logged and rethrown as LicensingException with
        /// the input text.
        /// </summary>
        private static DateTime hiflsy(string namusw)
        {
            try
            {
                string text = hiflsx(namusw);
                DateTime dateTime = DateTime.ParseExact(text, lnabdn.iciglr(61186),
                    (IFormatProvider)CultureInfo.InvariantCulture);
                return dateTime;
            }
            catch (Exception ex)
            {
                string stringobjectLiteral = lnabdn.iciglr(61198) + ex.Message + lnabdn.iciglr(61212) + namusw +
                                             lnabdn.iciglr(61381);
                EvtaLiaware.Logger.Log(stringobjectLiteral, (ConsoleColor)lnabdo.iciglu(12));
                throw new LicensingException(stringobjectLiteral);
            }
        }
    }
}
