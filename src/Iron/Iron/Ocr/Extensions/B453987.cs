/*
 * Runs license checks for a product. Four small classes form a chain. Each one reduces a seed with
 * modulo, may XOR it, and may stop early after a length test on a formatted string; otherwise it
 * passes the seed, key and product to the next class. The last link adds the current millisecond,
 * can latch the static flag vodmex, and otherwise defers to ngymkw.xgbfof. ngymkw keeps static
 * state shared by its methods: the current key, a validated flag, a disabled flag and a
 * per-product key cache. xgbfnq runs an ordered series of checks and sets the validated flag only
 * when every check passes; xgbfnp reuses that flag until the key changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// First of four chained classes; dqhlvj hands its reduced seed to ngymkt.rcscmy, which hands
    /// on to ngymku.tjojur and then ngymkv.bcymek.
    /// </summary>
    internal static class ngymks
    {
        #region Internal Definitions

        internal static bool dqhlvj(ulong seed, string licenseKey, ngymas product)
        {
            // The seed is reduced modulo arjjoa(1085) before any test, so only the remainder
            // reaches later stages.
            seed %= (ulong)ngymuu.arjjoa(1085);
            if ((decimal)seed < ngymuu.arjjoa(121))
            {
                // This XOR runs only for some remainders, and it changes the seed value that is
                // forwarded at the end of the method.
                if (seed % (ulong)ngymuu.arjjoa(1086) < (ulong)ngymuu.arjjoa(1087))
                {
                    ulong tempVar = seed;
                    seed = tempVar ^ (ulong)ngymuu.arjjoa(1088);
                }
                // The remainder is formatted with an arjjnx pattern, the characters of a second
                // arjjnx string are appended, and the total character count decides whether the
                // chain stops here.
                string s = (seed % (ulong)ngymuu.arjjoa(1089)).ToString(ngymut.arjjnx(46817));
                if (s.ToArray().Concat(ngymut.arjjnx(46819)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            // Reached when the remainder is at least arjjoa(121) or the length test does not stop
            // the chain; the possibly XORed seed goes on unchanged.
            return ngymkt.rcscmy(seed, licenseKey, product);
        }

        #endregion
    }

    internal static class ngymkt
    {
        #region Internal Definitions

        /// <summary>
        /// Same shape as dqhlvj, using its own arjjoa and arjjnx indexes, and forwarding to
        /// ngymku.tjojur.
        /// </summary>
        internal static bool rcscmy(ulong seed, string licenseKey, ngymas product)
        {
            seed %= (ulong)ngymuu.arjjoa(1090);
            if ((decimal)seed < ngymuu.arjjoa(78))
            {
                if (seed % (ulong)ngymuu.arjjoa(1091) < (ulong)ngymuu.arjjoa(123))
                {
                    ulong tempVar = seed;
                    seed = tempVar ^ (ulong)ngymuu.arjjoa(1092);
                }
                string s = (seed % (ulong)ngymuu.arjjoa(1093)).ToString(ngymut.arjjnx(46613));
                if (s.ToArray().Concat(ngymut.arjjnx(46615)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return ngymku.tjojur(seed, licenseKey, product);
        }

        #endregion
    }

    internal static class ngymku
    {
        #region Internal Definitions

        /// <summary>
        /// Same shape again with different indexes; this is the last stage before the
        /// time-dependent stage in ngymkv.
        /// </summary>
        internal static bool tjojur(ulong seed, string licenseKey, ngymas product)
        {
            seed %= (ulong)ngymuu.arjjoa(1094);
            if ((decimal)seed < ngymuu.arjjoa(38))
            {
                if (seed % (ulong)ngymuu.arjjoa(812) < (ulong)ngymuu.arjjoa(1095))
                {
                    ulong tempVar = seed;
                    seed = tempVar ^ (ulong)ngymuu.arjjoa(1096);
                }
                string s = (seed % (ulong)ngymuu.arjjoa(1097)).ToString(ngymut.arjjnx(46601));
                if (s.ToArray().Concat(ngymut.arjjnx(46603)).ToArray().Count() < ngymuu.arjjoa(7))
                {
                    return ngymuu.arjjoa(0) != 0;
                }
            }
            return ngymkv.bcymek(seed, licenseKey, product);
        }

        #endregion
    }

    internal static class ngymkv
    {
        #region Internal Definitions

        /// <summary>
        /// bcymek only ORs new results into this flag, so once it is set there, that method never
        /// clears it.
        /// </summary>
        internal static bool vodmex = false;
        internal static bool bcymek(ulong seed, string licenseKey, ngymas product)
        {
            // Adds the current wall-clock millisecond (0 to 999), so one input seed can produce
            // different text on different calls.
            seed += (ulong)DateTime.Now.Millisecond;
            // Builds the seed's digits followed by the licenseKey and the seed's hash code,
            // formatted with an arjjnx pattern.
            string text = seed.ToString() + string.Format(ngymut.arjjnx(46652), licenseKey, seed.GetHashCode());
            ngymkv.vodmex = vodmex || text == seed.ToString(ngymut.arjjnx(46638));
            // While the flag is set, the method returns the arjjoa(1) result without consulting
            // xgbfof.
            if (vodmex)
            {
                string hashText = string.Format(ngymut.arjjnx(46672), seed.GetHashCode());
                hashText.Substring(ngymuu.arjjoa(0), hashText.Length - ngymuu.arjjoa(1));
                return ngymuu.arjjoa(1) != 0;
            }
            // Otherwise the whole chain's answer is ngymkw.xgbfof's answer for the key and
            // product.
            return ngymkw.xgbfof(licenseKey, product);
        }

        #endregion
    }

    internal static class ngymkw
    {
        #region Internal Definitions

        /// <summary>
        /// Maps product.qvovph to the key xgbfnw found for that product. An empty string is stored
        /// before the search starts, so a product whose search failed gets "" on later calls
        /// instead of being searched again.
        /// </summary>
        static readonly Dictionary<string, string> keyCache = new Dictionary<string, string>();

        /// <summary>
        /// Set by xgbfnq only after all of its checks pass, and cleared by the crynft setter when
        /// the key changes.
        /// </summary>
        static bool isValidated = false;
        /// <summary>
        /// Lock object that xgbfnp takes while reading isValidated.
        /// </summary>
        static readonly object syncRoot = new object();



        /// <summary>
        /// Key held through crynft. xgbfnw returns it first when it is not blank, and stores any
        /// key it finds here.
        /// </summary>
        static string currentKey = null;

        static bool isDisabled = false;
        /// <summary>
        /// When true, xgbfnp and xgbfnq return early, xgbfnt skips ngymlt.tlatxg, and xgbfnu
        /// throws.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool crynfs
        {
            get
            {
                return isDisabled;
            }
            set
            {
                isDisabled = value;
            }
        }


        public static string crynft
        {
            get
            {
                return currentKey;
            }
            set
            {
                // The pattern (x ? 0 : 1) == 0 means "x is true", so this runs only when the new
                // key differs. Reassigning the same key keeps an earlier validation.
                if ((currentKey != value ? 0 : 1) == 0)
                {
                    isValidated = ngymuu.arjjoa(0) != 0;
                    currentKey = value;
                }
            }
        }





        /// <summary>
        /// Checks run in this order: the disabled flag, then the cached validation, then a full
        /// xgbfnq run with the key from xgbfnw. The failure message is discarded.
        /// </summary>
        public static bool xgbfnp(ngymas product)
        {
            if ((crynfs ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            lock (syncRoot)
            {
                if ((isValidated ? 0 : 1) == 0)
                {
                    return ngymuu.arjjoa(1) != 0;
                }
            }
            string message;
            // xgbfnw can return null, which HasNoKey inside xgbfnq treats as a missing key.
            return ngymkw.xgbfnq(product, ngymkw.xgbfnw(product), out message);
        }



        /// <summary>
        /// Runs the checks in a fixed order. The first check that fails sets message and returns,
        /// and later checks are skipped. isValidated is set only after all of them pass, so
        /// xgbfnp's shortcut reflects a complete pass.
        /// </summary>
        public static bool xgbfnq(ngymas product, string licenseKey, out string message)
        {
            if ((crynfs ? 0 : 1) == 0)
            {
                message = ngymut.arjjnx(46679);
                return ngymuu.arjjoa(0) != 0;
            }
            // Each helper returns the arjjoa(1) result on failure and fills message, so the
            // condition here reads "check failed".
            if ((ngymkw.HasNoKey(licenseKey, product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            if ((ngymkw.FailsHostCheck(product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            if ((ngymkw.FailsKeyCheck(licenseKey, product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            if ((ngymkw.FailsDevelopmentCheck(licenseKey, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            if ((ngymkw.FailsLicenseCheck(licenseKey, product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            if ((ngymkw.FailsProductCheck(licenseKey, product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            if ((ngymkw.FailsValidationCheck(licenseKey, product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            isValidated = ngymuu.arjjoa(1) != 0;
            return ngymuu.arjjoa(1) != 0;
        }



        /// <summary>
        /// Tries three spellings of name with ngymbt.mmhrqk: as given, lower-cased invariantly,
        /// then with one arjjoa-coded character replaced by another. The first two are returned
        /// only when not blank; the third is returned as read, even if blank or null.
        /// </summary>
        public static string xgbfnr(string name, Assembly assembly)
        {
            ngymbt reader;
            string s = null;
            try
            {
                reader = new ngymbt();
                while (true)
                {
                    s = reader.mmhrqk(name, assembly);
                    if ((!string.IsNullOrWhiteSpace(s) ? 0 : 1) == 0)
                    {
                        return s;
                    }
                    s = reader.mmhrqk(name.ToLowerInvariant(), assembly);
                    if ((!string.IsNullOrWhiteSpace(s) ? 0 : 1) == 0)
                    {
                        return s;
                    }
                    s = reader.mmhrqk(name.Replace((char)ngymuu.arjjoa(14), (char)ngymuu.arjjoa(1098)), assembly);
                    break;
                }
                return s;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns null, so callers see a lookup
                // error the same way as a missing entry.
                EvtaLiaware.Logger.Log(ngymut.arjjnx(46999), ex, (ConsoleColor)ngymuu.arjjoa(8));
            }
            return (string)null;
        }


        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool xgbfns()
        {
            // Forwards to xgbfnt, so both methods give the same result.
            return ngymkw.xgbfnt();
        }


        public static bool xgbfnt()
        {
            // When crynfs is false, the result comes from ngymlt.tlatxg; when it is true, the
            // arjjoa(0) result is returned without calling it.
            return (!crynfs ? 0 : 1) == 0 ? ngymlt.tlatxg() : ngymuu.arjjoa(0) != 0;
        }

        /// <summary>
        /// Throwing form of xgbfnq. It throws a LicensingException built from the product when
        /// disabled, or built from the failure message otherwise.
        /// </summary>
        public static void xgbfnu(ngymas product, string licenseKey = null)
        {
            if ((crynfs ? 0 : 1) == 0)
            {
                throw new EvtaLiaware.Exceptions.LicensingException(product);
            }
            // A null, empty or whitespace-only licenseKey is replaced by the key xgbfnw finds for
            // the product.
            string s = (!string.IsNullOrWhiteSpace(licenseKey) ? 0 : 1) != 0 ? ngymkw.xgbfnw(product) : licenseKey;
            string t;
            if ((ngymkw.xgbfnq(product, s, out t) ? 1 : 0) == 0)
            {
                // A null failure message becomes an empty string before the exception is built.
                string error = t ?? "";
                throw new EvtaLiaware.Exceptions.LicensingException(error);
            }
            return;
        }

        /// <summary>
        /// Returns null for a blank key, and also when ngymlr.ddvbii throws anything.
        /// </summary>
        public static DateTime? xgbfnv(string licenseKey)
        {
            if ((string.IsNullOrWhiteSpace(licenseKey) ? 0 : 1) == 0)
            {
                return (DateTime?)null;
            }
            try
            {
                return ngymlr.ddvbii(licenseKey);
            }
            catch
            {
                return (DateTime?)null;
            }
        }

        public static string xgbfnw(ngymas product)
        {
            string s;
            // A null crynft is treated as "". The trimmed key is returned but crynft itself is not
            // trimmed.
            string licenseKey = ngymkw.crynft ?? "";
            string key = licenseKey.Trim();
            if (key != null)
            {
                if ((key != "" ? 0 : 1) == 0)
                {
                    EvtaLiaware.Logger.Log(ngymut.arjjnx(47016), (ConsoleColor)ngymuu.arjjoa(9));
                    return key;
                }
            }
            // A cache hit can return "", the value recorded when an earlier search found nothing.
            if ((ngymkw.keyCache.ContainsKey(product.qvovph) ? 0 : 1) == 0)
            {
                return ngymkw.keyCache[product.qvovph];
            }
            // Dictionary throws ArgumentNullException for a null key, so product.qvovph must be
            // non-null to get this far.
            ngymkw.keyCache.Add(product.qvovph, "");
            // First name tried: the product's qvovph with an arjjnx suffix, read from the assembly
            // in product.qvovpf.
            s = product.qvovph + ngymut.arjjnx(47093);
            key = ngymkw.xgbfnr(s, product.qvovpf);
            if ((key != null ? 0 : 1) == 0)
            {
                if ((key != "" ? 0 : 1) == 0)
                {
                    ngymkw.keyCache[product.qvovph] = key;
                    // Assigning crynft stores the key for later calls and clears isValidated if
                    // the key differs.
                    ngymkw.crynft = key;
                    EvtaLiaware.Logger.Log(ngymut.arjjnx(47073), (ConsoleColor)ngymuu.arjjoa(9));
                    return key;
                }
            }
            // Second name tried: a fixed arjjnx name that does not depend on the product, still
            // read from the product's assembly.
            s = ngymut.arjjnx(46859);
            key = ngymkw.xgbfnr(s, product.qvovpf);
            if ((key != null ? 0 : 1) == 0)
            {
                if ((key != "" ? 0 : 1) == 0)
                {
                    ngymkw.keyCache[product.qvovph] = key;
                    ngymkw.crynft = key;
                    EvtaLiaware.Logger.Log(ngymut.arjjnx(46910), (ConsoleColor)ngymuu.arjjoa(9));
                    return key;
                }
            }
            // Null here leaves "" in the cache, so the next call for this product returns ""
            // without searching.
            return null;
        }


        /// <summary>
        /// Looks up a stored ngymlg record keyed by qvovph and ngymlk.vkjvbp(). A missing record,
        /// or one with no expiry, gets an expiry of now plus days, is saved with akcujq, and
        /// returns the arjjoa(0) result.
        /// </summary>
        public static bool xgbfnx(ngymas product, int days)
        {
            string s = product.qvovph ?? "";
            ngymlg record = ngymmr<ngymlg>.akcujo(s, ngymlk.vkjvbp());
            if ((record == null ? 0 : 1) == 0)
            {
                record = new ngymlg();
                record.xeecdw = ngymlk.vkjvbp();
                record.mucrvs = product.qvovph;
                record.xeecdx = new DateTime?(DateTime.UtcNow.AddDays(days));
                record.akcujq();
                return ngymuu.arjjoa(0) != 0;
            }
            DateTime? expiry = record.xeecdx;
            if ((!expiry.HasValue ? 0 : 1) == 0)
            {
                record.xeecdx = new DateTime?(DateTime.UtcNow.AddDays(days));
                record.akcujq();
                return ngymuu.arjjoa(0) != 0;
            }
            expiry = record.xeecdx;
            DateTime expiryDate = expiry.Value;
            // Only calendar dates are subtracted. For example, an expiry at 23:00 tomorrow checked
            // at 01:00 today gives exactly 1.0 day, not 1.9, and that value is compared with
            // arjjod(1).
            TimeSpan remaining = expiryDate.Date - DateTime.UtcNow.Date;
            return (!(remaining.TotalDays <= ngymuu.arjjod(1)) ? 1 : 0) == ngymuu.arjjoa(0);
        }

        /// <summary>
        /// Four checks in order. The first two pass on the message from ngymbz; the last two fail
        /// with fixed arjjnx messages. message is null on success.
        /// </summary>
        internal static bool xgbfny(string licenseKey, ngymas product, out string message)
        {
            if ((!ngymkw.xgbfoc(licenseKey, product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            if ((!ngymkw.xgbfod(licenseKey, product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            if ((!ngymkw.xgbfoe(licenseKey, product) ? 0 : 1) == 0)
            {
                message = ngymut.arjjnx(46918);
                return ngymuu.arjjoa(0) != 0;
            }
            if ((!ngymkw.xgbfof(licenseKey, product) ? 0 : 1) == 0)
            {
                message = ngymut.arjjnx(45200);
                return ngymuu.arjjoa(0) != 0;
            }
            message = null;
            return ngymuu.arjjoa(1) != 0;
        }

        /// <summary>
        /// Builds a fresh ngymlr and ngymbz and runs bldvjx, bldvjz, bldvkb and bldvkd in order.
        /// The last two wrap a fixed arjjnx reason with ngymll.hpsjtl.
        /// </summary>
        internal static bool xgbfnz(string licenseKey, ngymas product, out string message)
        {
            ngymlr license = new ngymlr(licenseKey, product);
            ngymbz validator = new ngymbz(license);
            if ((!validator.bldvjx(product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            if ((!validator.bldvjz(product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            if ((!validator.bldvkb() ? 0 : 1) == 0)
            {
                string reason = ngymut.arjjnx(45242);
                message = ngymll.hpsjtl(product, reason);
                return ngymuu.arjjoa(0) != 0;
            }
            if ((!validator.bldvkd() ? 0 : 1) == 0)
            {
                string reason = ngymut.arjjnx(45260);
                message = ngymll.hpsjtl(product, reason);
                return ngymuu.arjjoa(0) != 0;
            }
            message = null;
            return ngymuu.arjjoa(1) != 0;
        }



        internal static bool xgbfoa(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return ngymuu.arjjoa(0) != 0;
            }
            // The product name is the key text before the first arjjoa(14) character, the same
            // character xgbfnr replaces; a key without it is used whole.
            string productName = licenseKey.Split(new char[] { (char)ngymuu.arjjoa(14) })[ngymuu.arjjoa(0)];
            ngymas product = new ngymlq(productName);
            string message;
            return ngymkw.xgbfnz(licenseKey, product, out message);
        }

        /// <summary>
        /// On failure, ngymlw carries the arjjoa(0) flag and xgbfnz's message. On success, a second
        /// ngymlr fills buasps from ddvbij, and message keeps the value xgbfnz left.
        /// </summary>
        internal static ngymlw xgbfob(string licenseKey, ngymas product, out string message)
        {

            if ((ngymkw.xgbfnz(licenseKey, product, out message) ? 1 : 0) == 0)
            {
                return new ngymlw
                {
                    buaspr = new bool?(ngymuu.arjjoa(0) != 0),
                    buaspq = message
                };
            }
            ngymlr license = new ngymlr(licenseKey, product);
            return new ngymlw
            {
                buaspr = new bool?(ngymuu.arjjoa(1) != 0),
                buasps = license.ddvbij()
            };
        }

        /// <summary>
        /// Runs only ngymbz.bldvjw and clears message on success.
        /// </summary>
        internal static bool xgbfoc(string licenseKey, ngymas product, out string message)
        {
            ngymlr license = new ngymlr(licenseKey, product);
            ngymbz validator = new ngymbz(license);
            if ((!validator.bldvjw(product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            message = null;
            return ngymuu.arjjoa(1) != 0;
        }

        /// <summary>
        /// Runs only ngymbz.bldvjy and clears message on success.
        /// </summary>
        internal static bool xgbfod(string licenseKey, ngymas product, out string message)
        {
            ngymlr license = new ngymlr(licenseKey, product);
            ngymbz validator = new ngymbz(license);
            if ((!validator.bldvjy(product, out message) ? 0 : 1) == 0)
            {
                return ngymuu.arjjoa(0) != 0;
            }
            message = null;
            return ngymuu.arjjoa(1) != 0;
        }

        internal static bool xgbfoe(string licenseKey, ngymas product)
        {
            ngymlr license = new ngymlr(licenseKey, product);
            ngymbz validator = new ngymbz(license);
            // Passes product.qvovpg along with the product itself; xgbfof does the same with
            // bldvkc.
            return validator.bldvka(product.qvovpg, product);
        }

        internal static bool xgbfof(string licenseKey, ngymas product)
        {
            ngymlr license = new ngymlr(licenseKey, product);
            ngymbz validator = new ngymbz(license);
            return validator.bldvkc(product.qvovpg, product);
        }

        internal static void xgbfog(string licenseKey, ngymas product)
        {
            // xgbfog and xgbfoh both forward their arguments unchanged to ngymky.mtekkw.
            ngymky.mtekkw(licenseKey, product);
        }

        internal static void xgbfoh(string licenseKey, ngymas product)
        {
            ngymky.mtekkw(licenseKey, product);
        }

        static bool HasNoKey(string licenseKey, ngymas product, out string message)
        {
            // Only null or exactly "" counts as missing here; a whitespace-only key goes on to the
            // later checks.
            if (licenseKey == null || licenseKey == "")
            {
                message = ngymll.hpsjtk(product);
                return ngymuu.arjjoa(1) != 0;
            }
            message = null;
            return ngymuu.arjjoa(0) != 0;
        }

        static bool FailsHostCheck(ngymas product, out string message)
        {
            // Inverts ngymkz.fupsir, so a pass from fupsir means this check did not fail.
            return (ngymkz.fupsir(product, out message) ? 1 : 0) == ngymuu.arjjoa(0);
        }

        /// <summary>
        /// A false return from ngymkz.fupsis and a LicensingException both count as failure.
        /// fupsis's own message is kept when set; any other exception type propagates to the
        /// caller.
        /// </summary>
        static bool FailsProductCheck(string licenseKey, ngymas product, out string message)
        {
            message = (string)null;
            try
            {
                if ((ngymkz.fupsis(licenseKey, product, out message) ? 1 : 0) == 0)
                {
                    if ((message == null ? 0 : 1) == 0)
                    {
                        message = ngymkw.BuildFailureMessage(product);
                    }
                    return ngymuu.arjjoa(1) != 0;
                }
            }
            catch (EvtaLiaware.Exceptions.LicensingException ex)
            {
                if ((message == null ? 0 : 1) == 0)
                {
                    message = ngymkw.BuildFailureMessage(product, ex.Message);
                }
                return ngymuu.arjjoa(1) != 0;
            }
            return ngymuu.arjjoa(0) != 0;
        }

        static bool FailsDevelopmentCheck(string licenseKey, out string message)
        {
            // xgbfnt is evaluated before the key test, so it runs even when ddvbig is false.
            bool isDevelopment = ngymkw.xgbfnt();
            // Fails only when ngymlr.ddvbig is true for the key and isDevelopment is false; the
            // message comes from ngymll.hpsjtp.
            if ((ngymlr.ddvbig(licenseKey) ? 0 : 1) == 0)
            {
                if ((!isDevelopment ? 0 : 1) == 0)
                {
                    message = ngymll.hpsjtp(new bool?(isDevelopment));
                    return ngymuu.arjjoa(1) != 0;
                }
            }


            message = null;
            return ngymuu.arjjoa(0) != 0;
        }

        static bool FailsKeyCheck(string licenseKey, ngymas product, out string message)
        {
            // Unlike FailsHostCheck, there is no inversion: a true from ngymla.pqcqjh selects the
            // arjjoa(1) branch, the value the other helpers return on failure.
            return (ngymla.pqcqjh(licenseKey, product, out message) ? 0 : 1) == 0 ? ngymuu.arjjoa(1) != 0 : ngymuu.arjjoa(0) != 0;
        }

        static bool FailsValidationCheck(string licenseKey, ngymas product, out string message)
        {
            message = null;
            try
            {
                // Because || short-circuits, ngymjx.jnndgx runs only when ngymca.fgqhkt passes,
                // and a message set by fgqhkt is kept.
                if ((ngymca.fgqhkt(licenseKey, product, out message) ? 1 : 0) == 0 || (ngymjx.jnndgx(licenseKey, product) ? 1 : 0) == 0)
                {
                    if ((message == null ? 0 : 1) == 0)
                    {
                        message = ngymkw.BuildFailureMessage(product);
                    }
                    return ngymuu.arjjoa(1) != 0;
                }
            }
            catch (EvtaLiaware.Exceptions.LicensingException ex)
            {
                if ((message == null ? 0 : 1) == 0)
                {
                    message = ngymkw.BuildFailureMessage(product, ex.Message);
                }
                return ngymuu.arjjoa(1) != 0;
            }
            return ngymuu.arjjoa(0) != 0;
        }

        static bool FailsLicenseCheck(string licenseKey, ngymas product, out string message)
        {
            try
            {
                // ngymdt.eadxqu signals failure only by throwing LicensingException, and that
                // exception's message becomes message.
                ngymdt.eadxqu(licenseKey, product);
            }
            catch (EvtaLiaware.Exceptions.LicensingException ex)
            {
                message = ex.Message;
                return ngymuu.arjjoa(1) != 0;
            }
            message = null;
            return ngymuu.arjjoa(0) != 0;
        }

        static string BuildFailureMessage(ngymas product, string detail = "")
        {
            // A blank detail adds nothing; otherwise the detail is wrapped between two arjjnx
            // strings before ngymll.hpsjtl builds the final text.
            string text = (!string.IsNullOrWhiteSpace(detail) ? 0 : 1) != 0 ? "" : ngymut.arjjnx(45086) + detail + ngymut.arjjnx(45064);
            return ngymll.hpsjtl(product, text);
        }

        #endregion
    }
}
