/*
 * Parses a license key string into fields and exposes flags derived from them. The constructor
 * cleans and checks the key through amajla, splits it on a separator character, and stores parts
 * at fixed positions counted from the start and from the end. The feature part (vbefiu), the quota
 * part (vbefiv) and the timestamp part (vbefiw, parsed into vbefix) drive the boolean and integer
 * properties. The static helpers amajku, amajkv, amajkw and amajkx read the same end-relative
 * parts straight from a raw key without building an instance, and return fixed results for null,
 * empty or short keys. amajkt wraps the constructor and returns null on any failure.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using EvtaLiaware;
using EvtaLiaware.Exceptions;


namespace Iron.Ocr.Extensions
{

    internal class xjirod
    {
        /// <summary>
        /// vbefiy, vbefiz and vbefja test these texts as case-insensitive prefixes of the feature
        /// part, while _UnlimitedText is searched for inside the quota part.
        /// </summary>
        private static readonly string _UnlimitedText = xjirwl.pdciqh(35911);
        public static readonly string _BlockText = xjirwl.pdciqh(36277);
        public static readonly string _Project64Text = xjirwl.pdciqh(36322);
        public static readonly string _OpenSourceText = xjirwl.pdciqh(36279);
        private readonly string _key;
        private readonly xjirdg _config;
        private readonly string _brand;
        private readonly string _secondPart;
        private readonly string _thirdPart;
        private readonly string _fourthLastPart;
        private readonly string _quota;
        private readonly string _timestamp;
        public string vbefin
        {
            get { return _key; }
        }

        public xjirdg vbefio
        {
            get { return _config; }
        }
        public string vbefip { get { return _brand; } }
        public string vbefiq { get { return _secondPart; } }
        public string vbefir { get { return _thirdPart; } }
        /// <summary>
        /// Set once in the constructor from the joined middle parts, with the characters reversed.
        /// </summary>
        public string vbefis
        {
            get;
        }
        public string vbefit { get { return _fourthLastPart; } }
        /// <summary>
        /// Feature part, taken at a fixed offset from the end of the split key.
        /// </summary>
        public string vbefiu
        {
            get;
        }
        public string vbefiv { get { return _quota; } }
        public string vbefiw { get { return _timestamp; } }
        public DateTime vbefix
        {
            get;
        }
        public bool vbefiy
        {
            get
            {
                return vbefiu.StartsWith(_OpenSourceText, System.StringComparison.InvariantCultureIgnoreCase);
            }
        }
        public bool vbefiz
        {
            get
            {
                return vbefiu.StartsWith(_Project64Text, System.StringComparison.InvariantCultureIgnoreCase);
            }
        }
        public bool vbefja
        {
            get
            {
                return vbefiu.StartsWith(_BlockText, System.StringComparison.InvariantCultureIgnoreCase);
            }
        }
        /// <summary>
        /// wjsjsm compares an IndexOf result, so where the text sits inside the quota part does not
        /// matter, unlike the StartsWith tests above.
        /// </summary>
        public bool vbefjb
        {
            get { return vbefiv.wjsjsm(_UnlimitedText, System.StringComparison.InvariantCultureIgnoreCase); }
        }
        /// <summary>
        /// The quota is parsed from vbefiv only for keys whose feature part starts with
        /// _Project64Text. amajkz yields -1 when its pattern does not match.
        /// </summary>
        public int vbefjc
        {
            get
            {
                if (vbefiz)
                {
                    return amajkz(vbefiv);
                }
                return xjirwm.pdciqk(0);
            }
        }

        public bool vbefjd
        {
            get
            {
                if (vbefiy || vbefiz)
                {
                    return xjirwm.pdciqk(1) != 0;
                }
                return this.vbefjb == false;
            }
        }

        /// <summary>
        /// Computed by exactly the same rule as vbefjd.
        /// </summary>
        public bool vbefje
        {
            get
            {
                if (vbefiy || vbefiz)
                {
                    return xjirwm.pdciqk(1) != 0;
                }

                return this.vbefjb == false;
            }
        }

        public bool vbefjf
        {
            // The checks run in order: an unlimited quota decides first, then the open-source
            // prefix, and only then the absence of the Project64 prefix.
            get
            {
                if (vbefjb == true)
                {
                    return xjirwm.pdciqk(1) != 0;
                }
                if (vbefiy == true)
                {
                    return xjirwm.pdciqk(0) != 0;
                }
                return vbefiz == false;
            }
        }

        public xjirod(string key, xjirdg cfgA)
        {
            // Null or empty keys are logged and rejected before any parsing.
            if (key == null || key == "")
            {
                var emptyMessage = xjirwl.pdciqh(34937);
                Logger.Log(emptyMessage, ConsoleColor.Yellow);
                throw new LicensingException(emptyMessage);
            }

            // amajla throws LicensingException when the brand prefix or the minimum part count is
            // not met, so the fixed indexes below rely on its check.
            var cleanKey = amajla(key, cfgA);
            var licenseParts = cleanKey.Split((char)xjirwm.pdciqk(20));

            // _key keeps the caller's raw key, not the cleaned one.
            _key = key;
            _config = cfgA;
            _brand = licenseParts[xjirwm.pdciqk(0)];
            _secondPart = licenseParts[xjirwm.pdciqk(1)];
            _thirdPart = licenseParts[xjirwm.pdciqk(4)];

            // Parts after a leading count are taken up to a count derived from the total length
            // and joined. The joined string is then reversed character by character, because
            // Reverse on a string yields its chars.
            vbefis = new string((string.Join(xjirwl.pdciqh(34840),
                licenseParts.Skip(xjirwm.pdciqk(7)).Take(licenseParts.Length - xjirwm.pdciqk(16)).ToArray()
                ).Reverse().ToArray()));

            // These fields are indexed from the end, so a varying number of middle parts does not
            // shift them.
            _fourthLastPart = licenseParts[licenseParts.Length - xjirwm.pdciqk(8)];
            vbefiu = licenseParts[licenseParts.Length - xjirwm.pdciqk(7)];
            _quota = licenseParts[licenseParts.Length - xjirwm.pdciqk(4)];
            _timestamp = licenseParts[licenseParts.Length - xjirwm.pdciqk(1)];
            // A timestamp that fails to parse makes amajld throw LicensingException, which leaves
            // the constructor.
            vbefix = amajld(vbefiw);
        }

        public static xjirod amajkt(string key, xjirdg config)
        {
            // Any exception from the constructor, including LicensingException, is logged with its
            // message and turned into null, so callers must check the result.
            try
            {
                return new xjirod(key, config);
            }
            catch (Exception e)
            {
                Logger.Log(xjirwl.pdciqh(35311) + e.Message + xjirwl.pdciqh(35186), ConsoleColor.Yellow);
                return null;
            }
        }

        /// <summary>
        /// Works on the raw key without amajla, so unlike the constructor no brand prefix is
        /// required. Only amajlb cleaning and the part-count test run before the prefix test on the
        /// feature part.
        /// </summary>
        public static bool amajku(string key)
        {
            if (key == null || key == "")
            {
                return xjirwm.pdciqk(1) != 0;
            }
            key = amajlb(key);
            var a = key.Split((char)xjirwm.pdciqk(20));
            if (a.Length < xjirwm.pdciqk(69))
            {
                return xjirwm.pdciqk(0) != 0;
            }
            var featuresOfLicenseKeyItHas = a[a.Length - xjirwm.pdciqk(7)];
            return featuresOfLicenseKeyItHas.StartsWith(_OpenSourceText, System.StringComparison.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Same steps as amajku, but it searches the quota part for _UnlimitedText.
        /// </summary>
        public static bool amajkv(string key)
        {
            if (key == null || key == "")
            {
                return xjirwm.pdciqk(1) != 0;
            }
            key = amajlb(key);
            var a = key.Split((char)xjirwm.pdciqk(20));
            if (a.Length < xjirwm.pdciqk(69))
            {
                return xjirwm.pdciqk(0) != 0;
            }
            var featuresOfLicenseKeyItHas = a[a.Length - xjirwm.pdciqk(4)];
            return featuresOfLicenseKeyItHas.wjsjsm(_UnlimitedText, System.StringComparison.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Unlike vbefjc, the quota is parsed here whatever the feature part says.
        /// </summary>
        public static int amajkw(string key)
        {
            if (key == null || key == "")
            {
                return xjirwm.pdciqk(0);
            }
            key = amajlb(key);
            var a = key.Split((char)xjirwm.pdciqk(20));
            if (a.Length < xjirwm.pdciqk(69))
            {
                return xjirwm.pdciqk(0);
            }
            var featuresOfLicenseKeyItHas = a[a.Length - xjirwm.pdciqk(4)];
            return amajkz(featuresOfLicenseKeyItHas);
        }
        /// <summary>
        /// Null, empty or short keys give null, but a malformed timestamp still throws
        /// LicensingException from amajld.
        /// </summary>
        public static DateTime? amajkx(string key)
        {
            if (key == null || key == "")
            {
                return null;
            }
            key = amajlb(key);
            var a = key.Split((char)xjirwm.pdciqk(20));
            if (a.Length < xjirwm.pdciqk(69))
            {
                return null;
            }
            var unixTimestamp = a[a.Length - xjirwm.pdciqk(1)];
            return amajld(unixTimestamp);
        }

        private static int amajkz(string input)
        {
            // Group 1 of the first match is parsed with the invariant culture. A group that does
            // not fit in an int makes int.Parse throw.
            string pattern = xjirwl.pdciqh(35136);
            Match match = Regex.Match(input, pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);

            if (!match.Success)
            {
                return -1;
            }

            return int.Parse(match.Groups[xjirwm.pdciqk(1)].Value, CultureInfo.InvariantCulture);
        }






        private string amajla(
string key,
            xjirdg config)
        {
            var unaltered = key;
            key = amajlb(key);
            // The expected brand comes from the config name, uppercased, trimmed and with one text
            // replaced. When there is no config, it falls back to the key's own first part, which
            // the prefix test then matches trivially.
            var tmpBrand = config != null ? config.mdaltx.ToUpperInvariant().Trim().Replace(xjirwl.pdciqh(35150), xjirwl.pdciqh(35130)) : key.Split((char)xjirwm.pdciqk(20)).First().ToUpperInvariant().Trim();
            // The key passes if it starts with either the brand or an alternative prefix, ignoring
            // case.
            if (!key.StartsWith(tmpBrand, System.StringComparison.InvariantCultureIgnoreCase) && !key.StartsWith(xjirwl.pdciqh(35132), System.StringComparison.InvariantCultureIgnoreCase))
            {
                var message = xjirwl.pdciqh(36594);

                Logger.Log(message, ConsoleColor.Yellow);
                throw new LicensingException(message);
            }

            var keyParts = key.Split((char)xjirwm.pdciqk(20));
            // The error message built here includes the uncleaned key and the config name, which
            // is empty when config is null.
            if (keyParts.Count() < xjirwm.pdciqk(69))
            {
                Logger.Log(xjirwl.pdciqh(36570), ConsoleColor.Yellow);
                var msg = xjirwl.pdciqh(36460) + config?.mdaltx + xjirwl.pdciqh(36434)
                    + unaltered + xjirwl.pdciqh(36411);
                throw new LicensingException(msg);
            }
            // Returns the cleaned key, so the caller splits text without the characters amajlb
            // removed.
            return key;
        }

        private static string amajlb(string key)
        {
            // Every regex match is removed, then wjsjsj replaces only the single occurrence it
            // finds.
            var cleanKey = Regex.Replace(key, xjirwl.pdciqh(36694), "");
            cleanKey = xjirof.wjsjsj(cleanKey, xjirwl.pdciqh(36643), xjirwl.pdciqh(36645));
            return cleanKey;

        }
        private static string amajlc(string unixTimestamp)
        {
            // Splits on a character, keeps a fixed count of trailing pieces in their original
            // order (reverse, take, reverse), and rejoins them.
            var actualTimestamp = string.Join(xjirwl.pdciqh(36665), unixTimestamp.Split((char)xjirwm.pdciqk(14)).Reverse().Take(xjirwm.pdciqk(7)).Reverse().
                ToArray());
            return actualTimestamp;
        }
        private static DateTime amajld(string unixTimestamp)
        {
            try
            {
                var date = amajlc(unixTimestamp);
                // Exact parsing with the invariant culture; any failure, including in amajlc, is
                // rethrown as LicensingException carrying the raw value.
                return DateTime.ParseExact(date, xjirwl.pdciqh(36625), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                var message = xjirwl.pdciqh(36079)
                              + ex.Message
                              + xjirwl.pdciqh(36093)
                              + unixTimestamp
                              + xjirwl.pdciqh(35908);
                Logger.Log(message, ConsoleColor.Yellow);
                throw new LicensingException(message);
            }
        }
    }

}
