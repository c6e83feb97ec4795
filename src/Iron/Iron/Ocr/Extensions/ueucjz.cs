/*
 * Parses a license key into named parts and answers questions about its license type, edition and
 * date. The constructor normalizes and checks the key through ValidateKey, then splits it on one
 * separator character. It takes three parts from the front and four from the back, and joins the
 * rest into middlePart. The bool properties combine StartsWith tests on the type part with
 * ueuckb.pbwhgn tests on the edition part. The static cnlnt* methods repeat single checks on a raw
 * key and return a default instead of throwing; cnlntp wraps the constructor and returns null on
 * any exception.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    internal class ueucjz
    {
        /// <summary>
        /// Holds the key exactly as passed in; every other part comes from the normalized text.
        /// </summary>
        private readonly string originalKey;
        private readonly ueubza sourceProductInfo;
        private readonly string firstPart;
        private readonly string secondPart;
        private readonly string thirdPart;
        private readonly string middlePart;
        private readonly string fourthFromLastPart;
        private readonly string licenseTypePart;
        private readonly string editionPart;
        private readonly string datePart;
        /// <summary>
        /// Parsed from datePart in the constructor; a date that cannot be parsed makes construction
        /// throw.
        /// </summary>
        private readonly DateTime licenseDate;
        public string drsnfz
        {
            get { return originalKey; }
        }

        public ueubza drsnga
        {
            get { return sourceProductInfo; }
        }

        public string drsngb
        {
            get { return firstPart; }
        }

        public string drsngc
        {
            get { return secondPart; }
        }

        public string drsngd
        {
            get { return thirdPart; }
        }

        public string drsnge
        {
            get { return middlePart; }
        }

        public string drsngf
        {
            get { return fourthFromLastPart; }
        }

        public string drsngg
        {
            get { return licenseTypePart; }
        }

        public string drsngh
        {
            get { return editionPart; }
        }

        public string drsngi
        {
            get { return datePart; }
        }

        public DateTime drsngj
        {
            get { return licenseDate; }
        }

        /// <summary>
        /// True when the type part begins with rtihqg, ignoring case.
        /// </summary>
        public bool drsngk
        {
            get { return drsngg.StartsWith(rtihqg, StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool drsngl
        {
            get { return drsngg.StartsWith(rtihqe, StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool drsngm
        {
            get { return drsngg.StartsWith(rtihqf, StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool drsngn
        {
            get { return ueuckb.pbwhgn(drsngh, firstEdition, StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool drsngo
        {
            get { return ueuckb.pbwhgn(drsngh, secondEdition, StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool drsngp
        {
            get { return ueuckb.pbwhgn(drsngh, thirdEdition, StringComparison.InvariantCultureIgnoreCase); }
        }

        /// <summary>
        /// Gives 0 unless the type part begins with rtihqe; otherwise it gives the edition's
        /// number, or -1 when the pattern does not match.
        /// </summary>
        public int drsngq
        {
            get
            {
                if (drsngl)
                {
                    return ParseEditionNumber(drsngh);
                }

                return 0;
            }
        }

        /// <summary>
        /// True for either type tested by drsngk and drsngl; for any other type it depends on the
        /// edition matching firstEdition.
        /// </summary>
        public bool drsngr
        {
            get
            {
                if (!drsngk && !drsngl)
                {
                    return drsngn;
                }

                return true;
            }
        }

        /// <summary>
        /// True for the drsngk or drsngl types; otherwise true only when the edition matches
        /// secondEdition and not firstEdition.
        /// </summary>
        public bool drsngs
        {
            get
            {
                if (!drsngk && !drsngl)
                {
                    if (!drsngn)
                    {
                        return drsngo;
                    }

                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// True when the edition matches firstEdition; otherwise true when the type matches
        /// drsngl's prefix and not drsngk's.
        /// </summary>
        public bool drsngt
        {
            get
            {
                if (!drsngn)
                {
                    if (!drsngk)
                    {
                        return drsngl;
                    }

                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// True only when neither type test holds, the edition is not firstEdition, and the edition
        /// is secondEdition.
        /// </summary>
        public bool drsngu
        {
            get
            {
                if (!drsngk && !drsngl && !drsngn)
                {
                    return drsngo;
                }

                return false;
            }
        }

        public ueucjz(string licenseKey, ueubza productInfo)
        {
            // Empty keys are rejected before any parsing; the message is logged and then thrown.
            if (licenseKey == null || licenseKey == "")
            {
                string text = ueuctb.gpdtli(47908);
                EvtaLiaware.Logger.Log(text, ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(text);
            }

            // ValidateKey returns the normalized key and throws for keys with too few parts; the
            // fixed indexes below rely on that check.
            string value = ValidateKey(licenseKey, productInfo);
            string[] parts = value.Split((char)ueuctc.gpdtll(23));
            // Keeps the caller's text, not the normalized text that was split.
            originalKey = licenseKey;
            sourceProductInfo = productInfo;
            firstPart = parts[0];
            secondPart = parts[1];
            thirdPart = parts[2];
            // Parts after the first three and before the last four are joined with a separator,
            // and the whole text is reversed character by character. For middle parts "ab" and
            // "cd" the result begins with "dc" and ends with "ba".
            middlePart = new string((from c in string.Join(ueuctb.gpdtli(47899), parts.Skip(3).Take(parts.Length - 7)).Reverse()
                                     select c).ToArray());
            fourthFromLastPart = parts[parts.Length - 4];
            licenseTypePart = parts[parts.Length - 3];
            editionPart = parts[parts.Length - 2];
            datePart = parts[parts.Length - 1];
            licenseDate = ParseDate(drsngi);
        }

        /// <summary>
        /// Same as the constructor, but it catches every exception, logs its message and returns
        /// null, so callers must check for null.
        /// </summary>
        public static ueucjz cnlntp(string licenseKey, ueubza productInfo)
        {
            ueucjz result;
            try
            {
                result = new ueucjz(licenseKey, productInfo);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log(ueuctb.gpdtli(48124) + ex.Message + ueuctb.gpdtli(48023), ConsoleColor.DarkYellow);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// The static checks share one shape: null or empty gives the default, the key is
        /// normalized and split, and too few parts also gives the default instead of an exception.
        /// This one tests the type part against rtihqe.
        /// </summary>
        public static bool cnlntq(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = NormalizeKey(licenseKey);
            string[] parts = licenseKey.Split((char)ueuctc.gpdtll(23));
            if (parts.Length < ueuctc.gpdtll(39))
            {
                return false;
            }

            string licenseType = parts[parts.Length - 3];
            return licenseType.StartsWith(rtihqe, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Tests only the edition part against firstEdition; the type part is ignored.
        /// </summary>
        public static bool cnlntr(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = NormalizeKey(licenseKey);
            string[] parts = licenseKey.Split((char)ueuctc.gpdtll(23));
            if (parts.Length < ueuctc.gpdtll(39))
            {
                return false;
            }

            string input = parts[parts.Length - 2];
            return ueuckb.pbwhgn(input, firstEdition, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// True only when the edition matches none of the three edition strings and the type begins
        /// with rtihqg but not with rtihqe.
        /// </summary>
        public static bool cnlnts(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = NormalizeKey(licenseKey);
            string[] parts = licenseKey.Split((char)ueuctc.gpdtll(23));
            if (parts.Length < ueuctc.gpdtll(39))
            {
                return false;
            }

            string licenseType = parts[parts.Length - 3];
            string edition = parts[parts.Length - 2];
            if (!ueuckb.pbwhgn(edition, firstEdition, StringComparison.InvariantCultureIgnoreCase) && !ueuckb.pbwhgn(edition, secondEdition, StringComparison.InvariantCultureIgnoreCase) && !ueuckb.pbwhgn(edition, thirdEdition, StringComparison.InvariantCultureIgnoreCase))
            {
                if (!licenseType.StartsWith(rtihqe, StringComparison.InvariantCultureIgnoreCase))
                {
                    return licenseType.StartsWith(rtihqg, StringComparison.InvariantCultureIgnoreCase);
                }

                return false;
            }

            return false;
        }

        public static bool cnlntt(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = NormalizeKey(licenseKey);
            string[] parts = licenseKey.Split((char)ueuctc.gpdtll(23));
            if (parts.Length < ueuctc.gpdtll(39))
            {
                return false;
            }

            string input = parts[parts.Length - 2];
            return ueuckb.pbwhgn(input, thirdEdition, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Unlike drsngq, this returns the edition number whatever the type part is, and -1 when
        /// the pattern does not match.
        /// </summary>
        public static int cnlntu(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return 0;
            }

            licenseKey = NormalizeKey(licenseKey);
            string[] parts = licenseKey.Split((char)ueuctc.gpdtll(23));
            if (parts.Length < ueuctc.gpdtll(39))
            {
                return 0;
            }

            string edition = parts[parts.Length - 2];
            return ParseEditionNumber(edition);
        }

        /// <summary>
        /// Returns null for an empty or short key, but a date part that cannot be parsed still
        /// throws from ParseDate.
        /// </summary>
        public static DateTime? cnlntv(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return null;
            }

            licenseKey = NormalizeKey(licenseKey);
            string[] parts = licenseKey.Split((char)ueuctc.gpdtll(23));
            if (parts.Length < ueuctc.gpdtll(39))
            {
                return null;
            }

            string dateText = parts[parts.Length - 1];
            return ParseDate(dateText);
        }

        /// <summary>
        /// Reads the first capture group of a pattern from ueuctb.gpdtli; no match gives -1, and a
        /// group that int.Parse cannot read throws.
        /// </summary>
        private static int ParseEditionNumber(string productName)
        {
            string pattern = ueuctb.gpdtli(48163);
            Match match = Regex.Match(productName, pattern, RegexOptions.CultureInvariant);
            if (!match.Success)
            {
                return -1;
            }

            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Checks the prefix and the part count and returns the normalized key; on either failure
        /// it logs and throws LicensingException.
        /// </summary>
        private string ValidateKey(string licenseKey, ueubza productInfo)
        {
            string receivedKey = licenseKey;
            licenseKey = NormalizeKey(licenseKey);
            // Without productInfo the prefix is the key's own first part, so the prefix test can
            // only fail if trimming changes that part. With productInfo the prefix is the product
            // name, uppercased, trimmed and with one substring replaced.
            string expectedPrefix = ((productInfo == null)
                              ? licenseKey.Split((char)ueuctc.gpdtll(23)).First().ToUpperInvariant()
                                           .Trim()
                              : productInfo.odfkmq.ToUpperInvariant().Trim()
                                           .Replace(ueuctb.gpdtli(48157), ueuctb.gpdtli(48159)));
            // A key passes if it starts with the expected prefix or with a second fixed prefix,
            // compared without regard to case.
            if (!licenseKey.StartsWith(expectedPrefix, StringComparison.InvariantCultureIgnoreCase) && !licenseKey.StartsWith(ueuctb.gpdtli(48153), StringComparison.InvariantCultureIgnoreCase))
            {
                string text = ueuctb.gpdtli(48355);
                EvtaLiaware.Logger.Log(text, ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(text);
            }

            if (licenseKey.Split((char)ueuctc.gpdtll(23)).Count() < ueuctc.gpdtll(39))
            {
                EvtaLiaware.Logger.Log(ueuctb.gpdtli(48331), ConsoleColor.DarkYellow);
                // The message carries the product name and the length of the key as received, not
                // the key text.
                throw new EvtaLiaware.Exceptions.LicensingException(
                    ueuctb.gpdtli(48307) + ((productInfo != null) ? productInfo.odfkmq : null)
                                         + ueuctb.gpdtli(48314) + receivedKey.Length.ToString(CultureInfo.InvariantCulture)
                                         + ueuctb.gpdtli(48483));
            }

            return licenseKey;
        }

        /// <summary>
        /// Removes regex matches first, then applies the ueuckb.pbwhgk replacement. Every parse
        /// path calls this before splitting, so all of them see the same normalized text.
        /// </summary>
        private static string NormalizeKey(string licenseKey)
        {
            string text = Regex.Replace(licenseKey, ueuctb.gpdtli(48545), "");
            text = ueuckb.pbwhgk(text, ueuctb.gpdtli(48557), ueuctb.gpdtli(48559));
            return text;
        }

        /// <summary>
        /// Keeps the last three pieces of the split date text in their original order and joins
        /// them with a fixed separator. For pieces p, a, b, c it keeps a, b, c; text with fewer
        /// than three pieces keeps them all.
        /// </summary>
        private static string ExtractDateText(string dateString)
        {
            string separator = ueuctb.gpdtli(48553);
            return string.Join(separator,
                               dateString.Split((char)ueuctc.gpdtll(14))
                                         .Reverse()
                                         .Take(3)
                                         .Reverse()
                                         .ToArray());
        }

        /// <summary>
        /// Any failure, including a bad format, becomes a logged LicensingException that quotes the
        /// original date text.
        /// </summary>
        private static DateTime ParseDate(string dateString)
        {
            try
            {
                string text = ExtractDateText(dateString);
                return DateTime.ParseExact(text, ueuctb.gpdtli(48555), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                string text2 = ueuctb.gpdtli(48575) + ex.Message + ueuctb.gpdtli(48525) +
                    dateString + ueuctb.gpdtli(48758);
                EvtaLiaware.Logger.Log(text2, ConsoleColor.DarkYellow);
                throw new EvtaLiaware.Exceptions.LicensingException(text2);
            }
        }

        /// <summary>
        /// The edition and type strings are read once when the type initializes; the three rtihq*
        /// prefixes are public so other code can test type parts the same way.
        /// </summary>
        private static readonly string firstEdition = ueuctb.gpdtli(48704);

        private static readonly string secondEdition = ueuctb.gpdtli(48727);

        private static readonly string thirdEdition = ueuctb.gpdtli(48677);

        public static readonly string rtihqe = ueuctb.gpdtli(48685);

        public static readonly string rtihqf = ueuctb.gpdtli(48693);

        public static readonly string rtihqg = ueuctb.gpdtli(48695);
    }
}
