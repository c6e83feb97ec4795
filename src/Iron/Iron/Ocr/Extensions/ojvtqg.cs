/*
 * Decides whether a product may run under a license key: it finds a key, runs it through a fixed
 * chain of checks, and remembers success in static state. airdej and airdeo both end in airdek,
 * which stops at the first failing check and reports that check's message through an out
 * parameter. When no key is given, airdeq supplies one, trying the seed key set through ugtijl,
 * then a per-product CSV file, then a shared license.csv. Setting ugtijl to a different value
 * clears the remembered success, and setting ugtijk makes the checks report failure before any key
 * is examined.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using static EvtaLiaware.Logger;

namespace Iron.Ocr.Extensions
{
    internal static class ojvtqg
    {
        /// <summary>
        /// Caches, per product name (vjtrwi), the key airdeq found in a file; an empty string marks
        /// a name already searched without result, so that search is not repeated.
        /// </summary>
        private static readonly Dictionary<string, string> resolvedKeys = new Dictionary<string, string>();
        /// <summary>
        /// Set by airdek once every check passes, which lets airdej return true without rechecking;
        /// the ugtijl setter clears it when it receives a different key.
        /// </summary>
        private static bool isLicensed = false;
        /// <summary>
        /// Guards the read of isLicensed in airdej.
        /// </summary>
        private static readonly object syncRoot = new object();
        private static string seedLicenseKey = null;

        /// <summary>
        /// When true, airdej, airdek and airden report false and airdeo throws, all before any key
        /// is looked at.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool ugtijk { get; set; }

        /// <summary>
        /// Seed key, which airdeq checks first; airdeq also stores any key it finds in a file here.
        /// </summary>
        public static string ugtijl
        {
            get
            {
                return seedLicenseKey;
            }
            set
            {
                // Because of this comparison, assigning the same key again keeps an earlier
                // success, while a new key forces airdej to validate again.
                if (seedLicenseKey != value)
                {
                    isLicensed = false;
                    seedLicenseKey = value;
                }
            }
        }

        /// <summary>
        /// Returns the remembered success if there is one; otherwise it resolves a key with airdeq
        /// and validates it with airdek, discarding the failure message.
        /// </summary>
        public static bool airdej(ojvtgd product)
        {
            if (ugtijk)
            {
                return false;
            }

            lock (syncRoot)
            {
                if (isLicensed == true)
                {
                    return true;
                }
            }
            return airdek(product, airdeq(product), out string message);
        }

        /// <summary>
        /// Checks run in this order: empty key, product check, rejected-key list, key check, key
        /// validation, server validation. The first one that fails supplies the message and ends
        /// the run, so server validation runs only once every earlier check has passed.
        /// </summary>
        public static bool airdek(ojvtgd product, string licenseKey, out string message)
        {
            if (ugtijk)
            {
                message = "Licensing is disabled";
                return false;
            }

            if (IsKeyEmpty(licenseKey, out message))
            {
                return false;
            }

            if (FailsProductCheck(product, out message))
            {
                return false;
            }

            if (IsKeyRejected(licenseKey, product, out message))
            {
                return false;
            }

            if (FailsKeyCheck(licenseKey, product, out message))
            {
                return false;
            }

            if (FailsKeyValidation(licenseKey, product, out message))
            {
                return false;
            }

            if (FailsServerValidation(licenseKey, product, out message))
            {
                return false;
            }

            // Reached only when every check passed; this is what lets airdej skip validation on
            // later calls.
            isLicensed = true;

            return true;
        }

        /// <summary>
        /// Reads a key through ojvthe.issyih, trying the name as given, then lower-cased, then with
        /// '-' replaced by '_'. For example, 'My-App.csv' is tried as 'My-App.csv', then
        /// 'my-app.csv', then 'My_App.csv'; whatever the last attempt yields is returned.
        /// </summary>
        public static string airdel(string fileName, Assembly assembly)
        {
            string result = default;

            try
            {
                string readKey()
                {
                    ojvthe reader = new ojvthe();

                    if (!string.IsNullOrWhiteSpace(result = reader.issyih(fileName, assembly)))
                    {
                        return result;
                    }

                    if (!string.IsNullOrWhiteSpace(result = reader.issyih(fileName.ToLowerInvariant(), assembly)))
                    {
                        return result;
                    }

                    return result = reader.issyih(fileName.Replace('-', '_'), assembly);
                }
                return readKey();
            }
            catch (Exception ex)
            {
                // Any exception during the lookup is logged and turned into null, which airdeq
                // treats as no key found.
                Log("CSV Error", ex, ConsoleColor.DarkRed);
                return null;
            }
        }

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool airdem()
        {
            return airden();
        }

        /// <summary>
        /// Defers to ojvtrb.hjwpxv unless licensing is disabled, in which case it reports false.
        /// </summary>
        public static bool airden()
        {
            return !ugtijk ? ojvtrb.hjwpxv() : false;
        }

        /// <summary>
        /// Throwing counterpart of airdek: a null or whitespace key is replaced by airdeq's result,
        /// and a failure is raised as LicensingException carrying the check's message, or an empty
        /// string when there is none.
        /// </summary>
        public static void airdeo(ojvtgd product, string licenseKey = null)
        {
            if (ugtijk)
            {
                throw new EvtaLiaware.Exceptions.LicensingException(product);
            }

            licenseKey = string.IsNullOrWhiteSpace(licenseKey) ? airdeq(product) : licenseKey;
            if (airdek(product, licenseKey, out string message))
            {
                return;
            }

            throw new EvtaLiaware.Exceptions.LicensingException(product, message ?? "");
        }

        /// <summary>
        /// Returns the value from ojvtqz.bulrkm, or null for a blank key or for any exception
        /// thrown while reading it.
        /// </summary>
        public static DateTime? airdep(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return null;
            }

            DateTime? expiry;
            try
            {
                expiry = ojvtqz.bulrkm(licenseKey);
            }
            catch
            {
                expiry = null;
            }

            return expiry;
        }

        /// <summary>
        /// Resolution order is the trimmed seed key, then the cached entry for the product name,
        /// then '&lt;name&gt;.csv', then 'license.csv'. A key found in a file is cached and also
        /// written to ugtijl, so later calls for any product return it at the seed step.
        /// </summary>
        public static string airdeq(ojvtgd product)
        {
            string licenseKey;
            string fileName;

            string resolveKey()
            {
                licenseKey = (ugtijl ?? "").Trim();
                if (licenseKey != null)
                {
                    if (licenseKey != "")
                    {
                        Log("License Resolution: License Seed Key", ConsoleColor.DarkYellow);
                        return licenseKey;
                    }
                }

                if (resolvedKeys.ContainsKey(product.vjtrwi))
                {
                    return resolvedKeys[product.vjtrwi];
                }

                // The placeholder is added before reading, so a failed search is recorded; a
                // second call for this name returns the empty string instead of null.
                resolvedKeys.Add(product.vjtrwi, "");

                fileName = $"{product.vjtrwi}.csv";
                licenseKey = airdel(fileName, product.vjtrwg);
                if (licenseKey != null)
                {
                    if (licenseKey != "")
                    {
                        resolvedKeys[product.vjtrwi] = licenseKey;
                        ugtijl = licenseKey;

                        Log($"License Resolution: '{fileName}' file", ConsoleColor.DarkYellow);
                        return licenseKey;
                    }
                }

                // Shared fallback file, read with the same assembly as the product-specific one.
                fileName = "license.csv";
                licenseKey = airdel(fileName, product.vjtrwg);
                if (licenseKey != null)
                {
                    if (licenseKey != "")
                    {
                        resolvedKeys[product.vjtrwi] = licenseKey;
                        ugtijl = licenseKey;

                        Log($"License Resolution: '{fileName}' file", ConsoleColor.DarkYellow);
                        return licenseKey;
                    }
                }

                return null;
            }
            return resolveKey();
        }

        /// <summary>
        /// Combines airdev, airdew, airdex and airdey, each of which builds its own ojvtqz and
        /// ojvthj from the key.
        /// </summary>
        internal static bool airder(string licenseKey, ojvtgd product, out string message)
        {
            if (airdev(licenseKey, product, out message))
            {
                return false;
            }

            if (airdew(licenseKey, product, out message))
            {
                return false;
            }

            if (airdex(licenseKey, product))
            {
                message = "License is for a different family of products";
                return false;
            }

            if (airdey(licenseKey, product))
            {
                message = "License is for a different platform";
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Builds one ojvtqz/ojvthj pair and fails on the first checker test that fires. adeqep and
        /// adeqer supply their own messages; adeqet and adeqev get fixed family and platform
        /// messages. When none fires it returns true with a null message.
        /// </summary>
        internal static bool airdes(string licenseKey, ojvtgd product, out string message)
        {
            var license = new ojvtqz(licenseKey, product);
            var checker = new ojvthj(license);

            if (checker.adeqep(out message))
            {
                return false;
            }

            if (checker.adeqer(out message))
            {
                return false;
            }

            if (checker.adeqet())
            {
                message = "License is for a different family of products";
                return false;
            }

            if (checker.adeqev())
            {
                message = "License is for a different platform";
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Takes the product name from the text before the first '-' (for example, 'ABC-123' gives
        /// 'ABC') and validates the key against an ojvtqy built from that name.
        /// </summary>
        internal static bool airdet(string licenseKey)
        {
            // A null key is refused here before Split, which would throw on it.
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            string productName = licenseKey.Split('-')[0];
            ojvtgd product = new ojvtqy(productName);

            return airdes(licenseKey, product, out _);
        }

        /// <summary>
        /// Wraps airdes in an ojvtrd. On failure tjlkcu is false and tjlkct holds the message; on
        /// success tjlkcu is true and tjlkcv comes from bulrkn on a new ojvtqz.
        /// </summary>
        internal static ojvtrd airdeu(string licenseKey, ojvtgd product, out string message)
        {
            if (!airdes(licenseKey, product, out message))
            {
                return new ojvtrd { tjlkcu = false, tjlkct = message };
            }

            var license = new ojvtqz(licenseKey, product);

            return new ojvtrd { tjlkcu = true, tjlkcv = license.bulrkn() };
        }

        /// <summary>
        /// Returns true with a null message when adeqeo does not fire, and false with its message
        /// when it does; airdew follows the same pattern with adeqeq.
        /// </summary>
        internal static bool airdev(string licenseKey, ojvtgd product, out string message)
        {
            var license = new ojvtqz(licenseKey, product);
            var checker = new ojvthj(license);

            if (checker.adeqeo(out message))
            {
                return false;
            }

            message = null;
            return true;
        }

        internal static bool airdew(string licenseKey, ojvtgd product, out string message)
        {
            var license = new ojvtqz(licenseKey, product);
            var checker = new ojvthj(license);

            if (checker.adeqeq(out message))
            {
                return false;
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Passes the checker's result through unchanged; airder treats true as a family mismatch,
        /// and airdey does the same for platform with adeqeu.
        /// </summary>
        internal static bool airdex(string licenseKey, ojvtgd product)
        {
            var license = new ojvtqz(licenseKey, product);
            var checker = new ojvthj(license);

            return checker.adeqes(product.vjtrwh);
        }

        internal static bool airdey(string licenseKey, ojvtgd product)
        {
            var license = new ojvtqz(licenseKey, product);
            var checker = new ojvthj(license);

            return checker.adeqeu(product.vjtrwh);
        }

        /// <summary>
        /// airdez and airdfa make the same call, both passing straight through to ojvtqi.ieetpy.
        /// </summary>
        internal static void airdez(string licenseKey, ojvtgd product)
        {
            ojvtqi.ieetpy(licenseKey, product);
        }

        internal static void airdfa(string licenseKey, ojvtgd product)
        {
            ojvtqi.ieetpy(licenseKey, product);
        }

        /// <summary>
        /// True means failure, as with the other private helpers here. Only null and "" count as
        /// empty; a whitespace-only key goes on to the later checks.
        /// </summary>
        private static bool IsKeyEmpty(string licenseKey, out string message)
        {
            if (licenseKey == null || licenseKey == "")
            {
                message = "License Key is empty";
                return true;
            }

            message = null;
            return false;
        }

        /// <summary>
        /// Product-name check through ojvtqj.jpljto, whose true result airdek reads as failure.
        /// </summary>
        private static bool FailsProductCheck(ojvtgd product, out string message)
        {
            return ojvtqj.jpljto(product.vjtrwi, out message);
        }

        /// <summary>
        /// jpljtp returning false, or throwing LicensingException, counts as failure. A message
        /// already set by jpljtp is kept; otherwise one is built, including the exception text when
        /// there is one.
        /// </summary>
        private static bool FailsKeyValidation(string licenseKey, ojvtgd product, out string message)
        {
            message = null;
            try
            {
                if (!ojvtqj.jpljtp(licenseKey, product, out message))
                {
                    if (message == null) message = BuildFailureMessage(product, licenseKey);
                    return true;
                }
            }
            catch (EvtaLiaware.Exceptions.LicensingException ex)
            {
                if (message == null) message = BuildFailureMessage(product, licenseKey, ex.Message);
                return true;
            }
            return false;
        }

        /// <summary>
        /// hodpcj returns a format string whose {0} and {1} are filled with the product's vjtrwi
        /// and vjtrwm.
        /// </summary>
        private static bool IsKeyRejected(string licenseKey, ojvtgd product, out string message)
        {
            if (ojvtqk.hodpcj(licenseKey, out message))
            {
                message = string.Format(message, product.vjtrwi, product.vjtrwm);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fails if hhkfon or rlwbkq returns false; because of short-circuit evaluation, rlwbkq is
        /// called only after hhkfon succeeds.
        /// </summary>
        private static bool FailsServerValidation(string licenseKey, ojvtgd product, out string message)
        {
            message = null;
            try
            {
                if (!ojvthk.hhkfon(licenseKey, product, out message) || !ojvtph.rlwbkq(licenseKey, product))
                {
                    if (message == null) message = BuildFailureMessage(product, licenseKey);
                    return true;
                }
            }
            catch (EvtaLiaware.Exceptions.LicensingException ex)
            {
                if (message == null) message = BuildFailureMessage(product, licenseKey, ex.Message);
                return true;
            }
            return false;
        }

        /// <summary>
        /// ojvtjd.tqowkv signals failure only by throwing LicensingException, whose message is
        /// passed on; other exception types reach the caller.
        /// </summary>
        private static bool FailsKeyCheck(string licenseKey, ojvtgd product, out string message)
        {
            try
            {
                ojvtjd.tqowkv(licenseKey, product);
            }
            catch (EvtaLiaware.Exceptions.LicensingException ex)
            {
                message = ex.Message;
                return true;
            }

            message = null;
            return false;
        }

        /// <summary>
        /// With key K, vjtrwi P, cause x and vjtrwk Z this gives 'License validation failed with
        /// status K: P . Caused by: x . Z'; with no cause it gives 'License validation failed with
        /// status K: P . Z'.
        /// </summary>
        private static string BuildFailureMessage(ojvtgd product, string licenseKey, string cause = "")
        {
            string causeText = string.IsNullOrWhiteSpace(cause) ? "" : ". Caused by: " + cause + " ";

            return "License validation failed with status " + licenseKey + ": " + product.vjtrwi + " " + causeText + ". " + product.vjtrwk;
        }
    }
}
