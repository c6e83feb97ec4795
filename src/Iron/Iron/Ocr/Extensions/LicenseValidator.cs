/*
 * Decides whether a product is licensed by finding a key and running it through a fixed chain of
 * checks, caching each verdict per key and product pair. The key comes from the LicenseKey
 * property or, if that is blank, from a resource found by FindEmbeddedKey, and the result is
 * remembered in KeyCache. IsValidLicense stops at the first failing check and stores false, or
 * stores true when every check passes. A pass also sets a shared flag that lets IsLicensed answer
 * true without checking again. Assigning a different LicenseKey clears both the flag and the
 * verdict cache.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using EvtaLiaware;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidator
    {
        /// <summary>
        /// Maps a product's wfrbwe value to the key found for it. An empty string records that a
        /// search found nothing, so later lookups return that empty string instead of searching
        /// again.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> KeyCache = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Holds both failures and passes, so each key and product pair goes through the check
        /// chain once until LicenseKey changes.
        /// </summary>
        private static readonly ConcurrentDictionary<(string, sdrtqp), bool> ValidationCache = new ConcurrentDictionary<(string, sdrtqp), bool>();
        /// <summary>
        /// Set by any successful IsValidLicense call, whatever the product, and read under SyncRoot
        /// in IsLicensed.
        /// </summary>
        private static bool validated;
        private static readonly object SyncRoot = new object();
        private static string? licenseKey;
        private static bool ignoreValidation;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool IgnoreValidation
        {
            get => ignoreValidation;
            set => ignoreValidation = value;
        }

        public static string? LicenseKey
        {
            get => licenseKey;
            set
            {
                // Only a different value resets state; assigning the same key again keeps the
                // cached verdicts.
                if (licenseKey != value)
                {
                    validated = false;
                    licenseKey = value;
                    ValidationCache.Clear();
                }
            }
        }

        /// <summary>
        /// Returns false when IgnoreValidation is set. Otherwise it returns true if any earlier
        /// validation passed, and if none has, it resolves a key and runs the full chain.
        /// </summary>
        public static bool IsLicensed(sdrtqp product)
        {
            if (IgnoreValidation)
                return false;
            lock (SyncRoot)
                if (validated)
                    return true;
            return IsValidLicense(product, ResolveLicenseKey(product), out _);
        }

        /// <summary>
        /// Checks run in this order: missing key, cache, product, environment, development key,
        /// usage, activation, deployment. A cache hit returns without running them again, and
        /// message stays null because IsKeyMissing has already cleared it.
        /// </summary>
        public static bool IsValidLicense(sdrtqp product, string? key, out string? message)
        {
            if (IgnoreValidation)
            {
                message = "Licensing validation behavior Ignore is set by AuthenticationDemo.Configure. Do not use this in production environment.";
                return false;
            }
            // A null or empty key returns before the cache is used, so such keys are never stored.
            if (IsKeyMissing(key, product, out message))
                return false;
            if (ValidationCache.TryGetValue((key!, product), out var value))
                return value;
            if (FailsProductCheck(product, out message))
            {
                ValidationCache.AddOrUpdate((key!, product), false, (_, _) => false);
                return false;
            }
            if (FailsEnvironmentCheck(key!, product, out message))
            {
                ValidationCache.AddOrUpdate((key!, product), false, (_, _) => false);
                return false;
            }
            if (FailsDevelopmentKeyCheck(key!, out message))
            {
                ValidationCache.AddOrUpdate((key!, product), false, (_, _) => false);
                return false;
            }
            if (FailsUsageCheck(key!, product, out message))
            {
                ValidationCache.AddOrUpdate((key!, product), false, (_, _) => false);
                return false;
            }
            if (FailsActivationCheck(key!, product, out message))
            {
                ValidationCache.AddOrUpdate((key!, product), false, (_, _) => false);
                return false;
            }
            if (FailsDeploymentCheck(key!, product, out message))
            {
                ValidationCache.AddOrUpdate((key!, product), false, (_, _) => false);
                return false;
            }
            // The flag is set before the verdict is cached, so IsLicensed can see it even for a
            // product that was never checked itself.
            validated = true;
            ValidationCache.AddOrUpdate((key!, product), true, (_, _) => true);
            return true;
        }

        /// <summary>
        /// Tries three spellings of the name: as given, lowercased, and with dots replaced by
        /// underscores. For example, "A.Properties.LicenseKeyBin" becomes
        /// "a.properties.licensekeybin" and then "A_Properties_LicenseKeyBin". The result of the
        /// third lookup is returned even if it is blank. Any exception is logged and null is
        /// returned.
        /// </summary>
        public static string? FindEmbeddedKey(string resourceName, Assembly assembly)
        {
            try
            {
                var resource = new BundleResource();
                var found = resource.esiwqv(resourceName, assembly);
                if (!string.IsNullOrWhiteSpace(found))
                    return found;
                found = resource.esiwqv(resourceName.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(found))
                    return found;
                return resource.esiwqv(resourceName.Replace('.', '_'), assembly);
            }
            catch (Exception e)
            {
                Logger.Log("Error while trying to find attached key in service reference", e, ConsoleColor.Red);
            }
            return null;
        }

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases", false)]
        public static bool IsDevelopmentEnvironment()
        {
            return DevelopmentEnvironmentDetected();
        }

        /// <summary>
        /// Returns false when IgnoreValidation is set. Otherwise it defers to
        /// DevelopmentMode.bedgfk.
        /// </summary>
        public static bool DevelopmentEnvironmentDetected()
        {
            if (!IgnoreValidation)
                return DevelopmentMode.bedgfk();
            return false;
        }

        /// <summary>
        /// Throws instead of returning false. A blank key argument falls back to ResolveLicenseKey,
        /// and a null failure message becomes an empty string.
        /// </summary>
        public static void EnsureLicensed(sdrtqp product, string? key = null)
        {
            if (IgnoreValidation)
                throw new LicensingException(product);
            var text = string.IsNullOrWhiteSpace(key) ? ResolveLicenseKey(product) : key;
            if (!IsValidLicense(product, text, out var message))
                throw new LicensingException(message ?? "");
        }

        /// <summary>
        /// Returns null for a blank key or when PayloadData.sjsfoh throws.
        /// </summary>
        public static DateTime? GetExpiryDate(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                return null;
            try
            {
                return PayloadData.sjsfoh(key);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Looks for a key in this order: the trimmed manual key, the cached key for the product, a
        /// resource named after product.wfrbwe, and then a fixed resource name. If none is found,
        /// it caches an empty string and returns null. An embedded key that is found is also
        /// assigned to LicenseKey; if it differs from the current value, the setter clears
        /// validated and ValidationCache.
        /// </summary>
        public static string? ResolveLicenseKey(sdrtqp product)
        {
            // A null LicenseKey becomes an empty string, and trimming makes a whitespace-only
            // manual key count as absent.
            string? key = (LicenseKey ?? "").Trim();
            if (key != null && key != "")
            {
                Logger.Log("Manual license key can not be null!", ConsoleColor.Magenta);
                return key;
            }
            // A cached empty string is returned as is, and IsValidLicense then treats it as a
            // missing key.
            if (KeyCache.TryGetValue(product.wfrbwe, out var cached))
                return cached;
            // For example, a wfrbwe value of "X" gives "X.Properties.LicenseKeyBin", which is
            // searched for in the assembly product.wfrbwc.
            var resourceName = product.wfrbwe + ".Properties.LicenseKeyBin";
            key = FindEmbeddedKey(resourceName, product.wfrbwc);
            if (key != null && key != "")
            {
                KeyCache.AddOrUpdate(product.wfrbwe, key, (_, _) => key);
                Logger.Log("ENGINE ERROR: No license key ever found!", ConsoleColor.Magenta);
                LicenseKey = key;
                return key;
            }
            resourceName = "IronOcr.Properties.LicenseKeyBin";
            key = FindEmbeddedKey(resourceName, product.wfrbwc);
            if (key != null && key != "")
            {
                KeyCache.AddOrUpdate(product.wfrbwe, key, (_, _) => key);
                Logger.Log("ENGINE ERROR: No license key ever found!", ConsoleColor.Magenta);
                LicenseKey = key;
                return key;
            }
            KeyCache.TryAdd(product.wfrbwe, "");
            return null;
        }

        /// <summary>
        /// When there is no record, or the record has no deadline, the deadline is set to today
        /// plus days and false is returned. Otherwise the result is true once the deadline date is
        /// at most one day after today. For example, a deadline two days ahead gives false,
        /// tomorrow gives true, and a past date gives a negative difference and so true.
        /// </summary>
        public static bool IsGracePeriodOver(sdrtqp product, int days)
        {
            var record = sdrucq<sdrubd>.isshpq(product.wfrbwe ?? "", sdrubh.myimkx());
            if (record == null)
            {
                record = new sdrubd();
                record.upnsxt = DateTime.UtcNow.AddDays(days);
                record.isshps();
                record.upnsxs = sdrubh.myimkx();
                record.umwtbw = product.wfrbwe;
                return false;
            }
            if (!record.upnsxt.HasValue)
            {
                record.upnsxt = DateTime.UtcNow.AddDays(days);
                record.isshps();
                return false;
            }
            // Uses the Date parts of both values so that time of day does not affect the day
            // count.
            var remaining = record.upnsxt.Value.Date - DateTime.UtcNow.Date;
            return remaining.TotalDays <= 1.0;
        }

        /// <summary>
        /// Returns null for a blank key or when PayloadData.sjsfoe throws.
        /// </summary>
        public static string? GetKeyInfo(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                return null;
            try
            {
                return PayloadData.sjsfoe(key);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Each of the four checks builds its own PayloadData. The first two pass on their own
        /// messages, while expiry and package failures get fixed texts.
        /// </summary>
        internal static bool ValidateKeyDetails(string key, sdrtqp product, out string? message)
        {
            if (!PassesPrimaryCheck(key, product, out message))
                return false;
            if (!PassesSecondaryCheck(key, product, out message))
                return false;
            if (!PassesExpiryCheck(key, product))
            {
                message = "Key is okay but expired";
                return false;
            }
            if (!PassesPackageCheck(key, product))
            {
                message = "Package does not match the key";
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Uses one FieldValidation for four checks in order. The last two have no message of their
        /// own, so their message is built by sdrubi.rlelvk from a fixed error text.
        /// </summary>
        internal static bool ValidateKey(string key, sdrtqp product, out string? message)
        {
            string? text = null;
            var payloadData = new PayloadData(key, product);
            var validation = new FieldValidation(payloadData);
            if (!validation.rtfspw(product, out message))
                return false;
            if (!validation.rtfspy(product, out message))
                return false;
            if (!validation.rtfsqa())
            {
                text = "Error: License expired";
                message = sdrubi.rlelvk(product, text);
                return false;
            }
            if (!validation.rtfsqc())
            {
                var error = "Unknown error";
                message = sdrubi.rlelvk(product, error);
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// The product code is the text before the first dot, so "ABC.def" gives "ABC", and a key
        /// with no dot uses the whole key. A null or empty key returns false without building a
        /// product.
        /// </summary>
        internal static bool IsKeyValid(string? key)
        {
            if (key == null || key == "")
                return false;
            var productCode = key.Split('.')[0];
            var product = new sdrubn(productCode);
            string? message;
            return ValidateKey(key, product, out message);
        }

        /// <summary>
        /// On failure, mcgbwi is false and mcgbwh holds the message. On success, a fresh
        /// PayloadData supplies sjsfoi() for mcgbwj.
        /// </summary>
        internal static sdrubt GetValidationResult(string key, sdrtqp product, out string? message)
        {
            if (!ValidateKey(key, product, out message))
                return new sdrubt
                {
                    mcgbwi = false,
                    mcgbwh = message
                };
            var payloadData = new PayloadData(key, product);
            return new sdrubt
            {
                mcgbwi = true,
                mcgbwj = payloadData.sjsfoi()
            };
        }

        internal static bool PassesPrimaryCheck(string key, sdrtqp product, out string? message)
        {
            var payloadData = new PayloadData(key, product);
            var validation = new FieldValidation(payloadData);
            if (!validation.rtfspv(product, out message))
                return false;
            message = null;
            return true;
        }

        internal static bool PassesSecondaryCheck(string key, sdrtqp product, out string? message)
        {
            var payloadData = new PayloadData(key, product);
            var validation = new FieldValidation(payloadData);
            if (!validation.rtfspx(product, out message))
                return false;
            message = null;
            return true;
        }

        internal static bool PassesExpiryCheck(string key, sdrtqp product)
        {
            var payloadData = new PayloadData(key, product);
            var validation = new FieldValidation(payloadData);
            return validation.rtfspz(product.wfrbwd, product);
        }

        internal static bool PassesPackageCheck(string key, sdrtqp product)
        {
            var payloadData = new PayloadData(key, product);
            var validation = new FieldValidation(payloadData);
            return validation.rtfsqb(product.wfrbwd, product);
        }

        /// <summary>
        /// Forwards to NonPublic.sygwbd, the same call that ApplyLicenseKey makes.
        /// </summary>
        internal static void ApplyLicense(string key, sdrtqp product)
        {
            NonPublic.sygwbd(key, product);
        }

        internal static void ApplyLicenseKey(string key, sdrtqp product)
        {
            NonPublic.sygwbd(key, product);
        }

        /// <summary>
        /// Uses IsNullOrEmpty, so a whitespace-only key is not treated as missing at this step.
        /// </summary>
        private static bool IsKeyMissing(string? key, sdrtqp product, out string? message)
        {
            if (string.IsNullOrEmpty(key))
            {
                message = sdrubi.rlelvj(product);
                return true;
            }
            message = null;
            return false;
        }

        private static bool FailsProductCheck(sdrtqp product, out string? message)
        {
            return !sdruaw.vwwdlk(product, out message);
        }

        /// <summary>
        /// Both a false result and a LicensingException count as a failure, and exceptions of any
        /// other type propagate. A message is built only when vwwdll produced none.
        /// </summary>
        private static bool FailsActivationCheck(string key, sdrtqp product, out string? message)
        {
            message = null;
            try
            {
                if (!sdruaw.vwwdll(key, product, out message))
                {
                    if (string.IsNullOrEmpty(message))
                        message = BuildNonProductionMessage(product, "");
                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(message))
                    message = BuildNonProductionMessage(product, ex.Message);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fails only when sjsfof reports true for the key and bedgfl reports false. The message is
        /// built from that false value.
        /// </summary>
        private static bool FailsDevelopmentKeyCheck(string key, out string? message)
        {
            var isDevelopmentEnvironment = DevelopmentMode.bedgfl();
            if (PayloadData.sjsfof(key) && !isDevelopmentEnvironment)
            {
                message = sdrubi.rlelvo(isDevelopmentEnvironment);
                return true;
            }
            message = null;
            return false;
        }

        private static bool FailsEnvironmentCheck(string key, sdrtqp product, out string? message)
        {
            return sdruax.njbieh(key, product, out message);
        }

        /// <summary>
        /// Both sdrtrx.pbnqsn and sdrtzu.fyhuhi must pass. Because of short-circuiting, the second
        /// is not called once the first fails.
        /// </summary>
        private static bool FailsDeploymentCheck(string key, sdrtqp product, out string? message)
        {
            message = null;
            try
            {
                if (!sdrtrx.pbnqsn(key, product, out message) || !sdrtzu.fyhuhi(key, product))
                {
                    if (string.IsNullOrEmpty(message))
                        message = BuildNonProductionMessage(product, "");
                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(message))
                    message = BuildNonProductionMessage(product, ex.Message);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes unless sdrttq.snbnix throws a LicensingException, in which case that exception's
        /// message is reported.
        /// </summary>
        private static bool FailsUsageCheck(string key, sdrtqp product, out string? message)
        {
            try
            {
                sdrttq.snbnix(key, product);
            }
            catch (LicensingException ex)
            {
                message = ex.Message;
                return true;
            }
            message = null;
            return false;
        }

        /// <summary>
        /// An empty or whitespace detail gives empty text to sdrubi.rlelvk. Otherwise the fixed
        /// sentence is followed by the detail and a period, so a detail of "Expired" ends the text
        /// with "environment. Expired."
        /// </summary>
        private static string BuildNonProductionMessage(sdrtqp product, string? detail = "")
        {
            var text = string.IsNullOrWhiteSpace(detail) ? "" : "This error can occur when you are using non-production, for example, trial license key on production environment. " + detail + ".";
            return sdrubi.rlelvk(product, text);
        }
    }
}
