/*
 * Validates license keys for a product. It caches the last online check, looks keys up in static
 * tables and a bundled JSON list, and holds process-wide license state. xjirnm.gblkph accepts keys
 * that xjirod.amajkv passes at once. Otherwise it reuses a stored check whose fields still match,
 * and only then calls the server through gblkpj, throwing LicensingException when the result is
 * rejected. xjirnn answers lookups against dictionaries that must be assigned first, and xjirno
 * scans a list read from embedded resource bytes. xjirnp keeps the license and product set once by
 * gnohqn, and derives the watermark and debug flags and telemetry calls from them.
 */
using EvtaLiaware;
using EvtaLiaware.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;


namespace Iron.Ocr.Extensions
{
    static class xjirnm
    {
        /// <summary>
        /// Name of the environment variable that, when set, replaces defaultServer as the base
        /// address used by gblkpj.
        /// </summary>
        private static readonly string serverVariable = xjirwl.pdciqh(35747);
        /// <summary>
        /// Base server address, also the text that gblkpj's catch block maps to a replacement
        /// before logging an exception message.
        /// </summary>
        private static readonly string defaultServer = xjirwl.pdciqh(35729);
        private static readonly string missingValue = xjirwl.pdciqh(35599);
        /// <summary>
        /// Last check record, shared by every call in the process; loaded once from xjirou by
        /// product name and replaced by StoreCheck.
        /// </summary>
        private static xjirnl storedCheck;
        /// <summary>
        /// Reassigned on every gblkph call that gets past the first test; BuildUnreachableMessage
        /// reads it, so it must be set before that message is built.
        /// </summary>
        private static bool onlineCheckRequired = false;

        /// <summary>
        /// Returns true on every path that does not throw, so a failed check is reported only
        /// through LicensingException.
        /// </summary>
        internal static bool gblkph(string licenseKey, xjirdg product)
        {
            if (xjirod.amajkv(licenseKey)) return true;

            onlineCheckRequired = xjirod.amajku(licenseKey);
            // With xjirof.wjsjsh false and no online check required, the key is accepted without
            // any request or stored record.
            if (!xjirof.wjsjsh() && !onlineCheckRequired) return true;

            if (storedCheck == null)
            {
                // Loaded only while the field is null; expiry and field mismatches are judged
                // later by IsStoredCheckValid, not here.
                storedCheck = xjirou<xjirnl>.dokuhf(product.mdaltx, "");
            }

            var request = xjirok.vblwto<xjirnl>(licenseKey);
            if (IsStoredCheckValid(request, product)) return true;

            Logger.Log(string.Concat(xjirwl.pdciqh(46880), product.mdaltx, xjirwl.pdciqh(46879)), ConsoleColor.DarkYellow);

            // Result blocks until the request completes; gblkpj catches every exception and
            // returns null, so null covers timeouts, network errors and unparsable bodies alike.
            xjiroh response = gblkpj(request).Result;
            if (response == null)
            {
                if (onlineCheckRequired)
                {
                    throw new LicensingException(BuildUnreachableMessage(product));
                }

                // When no online check is required, an unreachable server still accepts the key,
                // recording the attempt with isValid false.
                StoreCheck(licenseKey, product, request, false);
                return true;
            }

            // Only an explicit false rejects; a missing value lets the check continue. The
            // server's message is used when present, else a fallback text.
            if (response.wawsvo.HasValue && !response.wawsvo.Value)
            {
                throw new LicensingException(response.wawsvn ?? xjirwl.pdciqh(46307));
            }

            // For keys needing an online check, an absent value counts the same as false.
            if (onlineCheckRequired && (!response.wawsvm.HasValue || !response.wawsvm.Value))
            {
                throw new LicensingException(response.wawsvn ?? xjirwl.pdciqh(46326));
            }

            // Checks run in this order, so the first failing one decides which message is thrown.
            if (response.wawsvq)
            {
                throw new LicensingException(response.wawsvn ?? xjirwl.pdciqh(46296));
            }

            StoreCheck(licenseKey, product, request, true);
            return true;
        }

        private static string BuildUnreachableMessage(xjirdg product)
        {
            // The second part depends on onlineCheckRequired, and missingValue stands in when
            // mdalub is null.
            return string.Concat(xjirwl.pdciqh(46247),
                                 onlineCheckRequired ? xjirwl.pdciqh(46239) : xjirwl.pdciqh(46221),
                                 xjirwl.pdciqh(46190),
                                 product.mdaltx,
                                 xjirwl.pdciqh(46164),
                                 product.mdalub ?? missingValue,
                                 xjirwl.pdciqh(46490));
        }

        internal static async Task<xjiroh> gblkpj(xjirok request)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // The timeout comes from xjirwm.pdciqn(31); a request that exceeds it throws
                    // inside the try and ends as null.
                    client.Timeout = TimeSpan.FromSeconds(xjirwm.pdciqn(31));

                    string server = Environment.GetEnvironmentVariable(serverVariable) ?? defaultServer;
                    // The path starts with xjirof.wjsjss applied to the server and ends with the
                    // request's own vblwtq text; the final URI is the server followed by this
                    // path.
                    string path   = string.Concat(xjirof.wjsjss(server), request.vblwtq());
                    var message = new HttpRequestMessage
                    {
                        Method     = HttpMethod.Get,
                        RequestUri = new Uri(string.Concat(server, path))
                    };

                    // The status code is only logged, never tested, so bodies from error responses
                    // still go to parsing.
                    var resp = await client.SendAsync(message).ConfigureAwait(false);

                    Logger.Log(string.Concat(xjirwl.pdciqh(35008), string.Format(xjirwl.pdciqh(35006), resp.StatusCode)), ConsoleColor.DarkYellow);

                    var responseContent = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var body = xjirof.wjsjsq(responseContent);

                    Logger.Log(string.Concat(xjirwl.pdciqh(34963), body, xjirwl.pdciqh(34935)), ConsoleColor.DarkYellow);

                    var result = xjiroh.qcoysr(body);
                    if (result == null)
                    {
                        Logger.Log(xjirwl.pdciqh(34849), ConsoleColor.DarkYellow);
                    }

                    return result;
                }
            }
            catch (Exception ex)
            {
                // The exception text passes through xjirof.wjsjsr with a mapping from
                // defaultServer to a replacement string before it is logged.
                string message = xjirof.wjsjsr(ex.Message, new Dictionary<string, string>
                {
                    { defaultServer, xjirwl.pdciqh(34842) }
                });
                Logger.Log(string.Concat(xjirwl.pdciqh(35249), message, xjirwl.pdciqh(34935)), ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static void StoreCheck(string licenseKey, xjirdg product, xjirok request, bool isValid)
        {
            Logger.Log(string.Concat(xjirwl.pdciqh(46434),
                                     isValid ? xjirwl.pdciqh(46403) : xjirwl.pdciqh(46454),
                                     xjirwl.pdciqh(46422),
                                     isValid ? xjirwl.pdciqh(46382) : xjirwl.pdciqh(46378),
                                     xjirwl.pdciqh(46393),
                                     product.mdaltx,
                                     xjirwl.pdciqh(46346)),
                       ConsoleColor.DarkYellow);

            // Keys that need an online check get their day count from xjirod.amajkw, others get 1;
            // with amajkw giving 7 and pdciqk giving 2, the record expires 14 days from now.
            int days = xjirod.amajku(licenseKey) ? xjirod.amajkw(licenseKey) : 1;
            DateTime expires = DateTime.UtcNow.AddDays((double)(days * xjirwm.pdciqk(109)));

            // Copies hmofcv and hmofcw from the request so that IsStoredCheckValid compares the
            // next request against the same values.
            storedCheck = new xjirnl(licenseKey, isValid, product.mdaltx, expires)
            {
                vinhkv = request.hmofcv,
                vinhkw = request.hmofcw
            };
            storedCheck.dokuhh();
        }

        /// <summary>
        /// Runs seven tests in order; the first that fails logs a reason and returns false, and
        /// only a record passing all of them spares a server call.
        /// </summary>
        private static bool IsStoredCheckValid(xjirok request, xjirdg product)
        {
            if (storedCheck == null) return false;

            if (!storedCheck.vinhkx)
            {
                Logger.Log(xjirwl.pdciqh(46355), ConsoleColor.DarkYellow);
                return false;
            }

            if (storedCheck.omnqqd != product.mdaltx)
            {
                Logger.Log(xjirwl.pdciqh(35564), ConsoleColor.DarkYellow);
                return false;
            }

            if (storedCheck.omnqqc != request.pphmin)
            {
                Logger.Log(xjirwl.pdciqh(35538), ConsoleColor.DarkYellow);
                return false;
            }

            if (storedCheck.vinhkv != request.hmofcv)
            {
                Logger.Log(xjirwl.pdciqh(35513), ConsoleColor.DarkYellow);
                return false;
            }

            if (storedCheck.vinhkw != request.hmofcw)
            {
                Logger.Log(xjirwl.pdciqh(35434), ConsoleColor.DarkYellow);
                return false;
            }

            // vinhky and omnqqk each reject the record; their logs include omnqqf and omnqqe
            // respectively.
            if (storedCheck.vinhky)
            {
                Logger.Log(string.Concat(xjirwl.pdciqh(35423), string.Format(xjirwl.pdciqh(35330), storedCheck.omnqqf)), ConsoleColor.DarkYellow);
                return false;
            }

            if (storedCheck.omnqqk)
            {
                Logger.Log(string.Concat(xjirwl.pdciqh(35353), string.Format(xjirwl.pdciqh(35825), storedCheck.omnqqe)), ConsoleColor.DarkYellow);
                return false;
            }

            Logger.Log(string.Concat(xjirwl.pdciqh(35784), string.Format(xjirwl.pdciqh(35825), storedCheck.omnqqe)), ConsoleColor.DarkYellow);
            return true;
        }
    }

    static class xjirnn
    {
        /// <summary>
        /// These tables stay null until assigned through the properties; kyujrp and kyujrr throw
        /// NullReferenceException if called before then.
        /// </summary>
        private static Dictionary<string, int[]> keyRanges;
        private static Dictionary<string, string> keyNames;
        private static Dictionary<string, bool> restrictedProducts;
        public static Dictionary<string, int[]> reylij { get => keyRanges; set => keyRanges = value; }
        public static Dictionary<string, string> reylik { get => keyNames; set => keyNames = value; }
        private static Dictionary<string, bool> RestrictedProducts { get => restrictedProducts; set => restrictedProducts = value; }

        public static bool kyujrp(string licenseKey, out string message)
        {
            // Normalizes before lookup, so " ab c " becomes "ABC"; a null key throws here.
            licenseKey = licenseKey.ToUpperInvariant().Trim().Replace(" ", "");

            // A key must be present in both reylij and reylik; each miss returns false with its
            // own message.
            if (!reylij.ContainsKey(licenseKey))
            {
                Logger.Log(@"Invalid license", ConsoleColor.DarkYellow);
                message = $@"License key '{licenseKey}' is invalid";
                return false;
            }

            if (!reylik.ContainsKey(licenseKey))
            {
                message = @"Invalid license key. Please check for typos.";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return false;
            }

            message = null;
            return true;
        }

        public static bool kyujrq(string key, xjirdg product, out string message)
        {
            var licenseKey = new xjirod(key, product);
            // Fails only for a restricted product whose key has neither vbefjb nor vbefiy set.
            if (kyujrr(product) && !licenseKey.vbefjb && !licenseKey.vbefiy)
            {
                message = $@"The license for {product.mdaltx} is invalid as it has Free License Restrictions";
                return false;
            }

            message = null;
            return true;
        }

        public static bool kyujrr(xjirdg product)
        {
            // The product name is normalized the same way as keys in kyujrp.
            var pluginKey = product.mdaltx.ToUpperInvariant().Trim().Replace(" ", "");

            // Products missing from the table count as unrestricted; a present entry's value
            // decides.
            if (RestrictedProducts.ContainsKey(pluginKey)) return RestrictedProducts[pluginKey];

            return false;
        }
    }

    static class xjirno
    {
        readonly static string outdatedMessage = @"Outdated";

        /// <summary>
        /// Matches the key exactly, without the normalization xjirnn applies, and re-reads and
        /// parses the embedded list on each call.
        /// </summary>
        public static bool syolce(string licenseKey, out string message)
        {
            message = null;
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return false;
            }
            var licenses = ReadLicenseList();
            var whitelist = syolcf(licenses);
            // Find returns the first entry with this key, or null when none matches.
            var count = whitelist.Find(x => x.pphmin == licenseKey);

            // True only for a matching entry with imxhtc set; message is imxhsz, or
            // outdatedMessage when that is empty or null.
            if (count != null && count.imxhtc)
            {
                message = string.IsNullOrEmpty(count.imxhsz) ? outdatedMessage : count.imxhsz;
                return true;
            }

            return false;
        }

        public static List<xjirol> syolcf(string json)
        {
            try
            {
                // A JSON null yields an empty list, and any parse error is logged and also yields
                // an empty list, so callers never get null.
                return JsonConvert.DeserializeObject<List<xjirol>>(json) ?? new List<xjirol>();
            }
            catch (Exception e)
            {
                Logger.Log(@"Failed to parse licenses: " + e.Message + @" TEST", ConsoleColor.DarkYellow);
                return new List<xjirol>();
            }
        }
        /// <summary>
        /// Indented JSON of the list, the reverse of syolcf.
        /// </summary>
        public static string syolcg(List<xjirol> licenses)
        {
            return JsonConvert.SerializeObject(licenses, Formatting.Indented);
        }
        private static string ReadLicenseList()
        {
            byte[] bytes = EvtaLiaware.Licenses.Properties.Resources.rmypvr;

            // Convert to string for deserialisation
            using (var ms = new System.IO.MemoryStream(bytes))
            {
                // StreamReader defaults to UTF-8 and honours a byte-order mark if the resource
                // bytes carry one.
                using (var reader = new System.IO.StreamReader(ms))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }

    static class xjirnp
    {
        /// <summary>
        /// One telemetry instance shared by all members of this class.
        /// </summary>
        private static readonly xjirnq telemetry = new xjirnq();
        /// <summary>
        /// Null means not yet computed; the getters fill these lazily.
        /// </summary>
        private static bool? removeWatermarks;
        private static bool? debugMode;

        public static bool wkwvqr
        {
            get
            {
                // Until a license is set, gnohqp returns null, so the cache stays null, the getter
                // reports false, and the next read tries again.
                removeWatermarks ??= gnohqp();

                return removeWatermarks ?? false;
            }
            set
            {
                // The value is left unchanged when no license is loaded or the license lacks
                // vbefjf.
                if (wkwvqt == null)
                {
                    Logger.Log(@"License is invalid, please use a valid license key.", ConsoleColor.DarkYellow);
                    return;
                }

                if (wkwvqt != null && !wkwvqt.vbefjf)
                {
                    Logger.Log(@"The provided IronOCR license key does not permit disabling watermarks. Please upgrade to a license that permits this feature.", ConsoleColor.DarkYellow);
                    return;
                }

                removeWatermarks = value;
                if (value)
                {
                    Logger.Log(@"IronOcr.License.RemoveWatermarks = null", ConsoleColor.DarkYellow);
                    // Turning the flag on reports the key text and product to telemetry; turning
                    // it off calls koeuam instead.
                    telemetry.koeual(wkwvqt?.vbefin, wkwvqu);
                }
                else
                {
                    Logger.Log(@"IronOcr.License.RemoveWatermarks = true", ConsoleColor.DarkYellow);
                    telemetry.koeuam();
                }
            }
        }
        public static bool wkwvqs
        {
            get
            {
                // Same lazy pattern as wkwvqr, backed by gnohqo.
                debugMode ??= gnohqo();

                return debugMode ?? false;
            }
            set
            {
                debugMode = value;
                if (debugMode.Value)
                {
                    Logger.Log(@"IronOcr.License.Debug = null", ConsoleColor.DarkYellow);
                    return;
                }
                Logger.Log(@"IronOcr.License.Debug = true", ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Assigned only by the first gnohqn call.
        /// </summary>
        public static xjirod wkwvqt { get; private set; }
        public static xjirdg wkwvqu { get; private set; }

        /// <summary>
        /// These properties pass straight through to the shared telemetry object; wkwvqy can be
        /// written but not read.
        /// </summary>
        public static decimal wkwvqv
        {
            get => telemetry.rmcwom;
            set => telemetry.rmcwom = value;
        }

        public static decimal wkwvqw
        {
            get => telemetry.rmcwon;
            set => telemetry.rmcwon = value;
        }

        public static TimeSpan wkwvqx
        {
            get => telemetry.rmcwol;
            set => telemetry.rmcwol = value;
        }

        public static string wkwvqy
        {
            set => telemetry.rmcwoo = value;
        }

        public static void gnohqm(System.Reflection.MethodBase method, params object[] args)
        {
            // Method calls reach telemetry only while wkwvqr is true and a method is given.
            if (!wkwvqr || method == null) return;

            telemetry.koeuan(method, args);
        }

        public static void gnohqn(string licenseKey, xjirdg product)
        {
            // The first call wins; later calls return here even with a different key or product.
            if (wkwvqt != null) return;

            Logger.Log(@"IronOCR.Extensions.Redistributable Loaded", ConsoleColor.DarkYellow);

            wkwvqu = product;
            wkwvqt = xjirod.amajkt(licenseKey, wkwvqu);

            // Reading wkwvqr here runs the lazy evaluation now that wkwvqt is set, so the cached
            // flag reflects this license.
            if (wkwvqr) telemetry.koeual(licenseKey, product);

            if (wkwvqs) xjirnr.jkwxho(licenseKey, product);
        }

        private static bool? gnohqo()
        {
            // Outside a debugger the result is always false; under one it is the license's vbefjd,
            // or null when no license is set yet.
            if (Debugger.IsAttached)
            {
                var licenseKey = wkwvqt;
                if (licenseKey == null) return null;
                return licenseKey.vbefjd;
            }
            return false;
        }
        private static bool? gnohqp()
        {
            var licenseKey = wkwvqt;
            if (licenseKey == null) return null;
            return licenseKey.vbefje;
        }
    }
}
