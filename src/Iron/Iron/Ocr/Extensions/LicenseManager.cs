/*
 * Decides whether a license key is usable for a given product, and finds that key. FindLicenseKey
 * looks first at the LicenseKey property, then at a per-product cache, then at two setting names
 * read through ReadKeySetting. IsLicensed and EnsureLicensed pass the key they find to
 * IsValidLicense, which runs a fixed chain of checks and records each outcome in ValidationCache
 * under the key and product. Setting LicenseKey to a new value clears the validated flag and that
 * cache, while one successful validation sets a process-wide flag that later IsLicensed calls
 * return on without checking again. ForceUnlicensed makes every check fail early.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using EvtaLiaware;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    ///     License validation and environment detection
    /// </summary>
    internal static class LicenseManager
    {
        /// <summary>
        /// Maps product.witowg to a key found in settings. When lookup finds nothing, an empty
        /// string is stored, so later FindLicenseKey calls return "" from here instead of null.
        /// Nothing in this class removes entries, so a failed lookup is not retried for the life of
        /// the process.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> KeyCache;
        /// <summary>
        /// Holds the result of IsValidLicense for each (key, product) pair. Only a true entry
        /// short-circuits validation; a stored false is ignored, and the full chain runs again and
        /// overwrites it.
        /// </summary>
        private static readonly ConcurrentDictionary<(string, lnaalw), bool> ValidationCache;
        /// <summary>
        /// Set as soon as any product's key passes every check, after which IsLicensed returns true
        /// for every product without looking at a key. Only the LicenseKey setter resets it, and
        /// only when the value changes.
        /// </summary>
        private static bool licenseValidated;
        private static readonly object SyncRoot;
        private static string licenseKey;
        private static bool forceUnlicensed;

        static LicenseManager()
        {
            KeyCache = new ConcurrentDictionary<string, string>();
            licenseValidated = false;
            forceUnlicensed = false;
            SyncRoot = new object();
            licenseKey = null;
            ValidationCache = new ConcurrentDictionary<(string, lnaalw), bool>();
        }

        /// <summary>
        ///     Setting licensing to trial or other than a permissionGranted state will throw an exception when using any IronOCR
        ///     Library Method. See https://licensing.example/ocr/
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool ForceUnlicensed
        {
            get => forceUnlicensed;
            set => forceUnlicensed = value;
        }

        /// <summary>
        ///     Set your license here.
        ///     This overrides all other methods, and you don't need to use settings files or configs.
        ///     It will prioritise this license; exception messages are thrown if invalid or expired. See
        ///     https://licensing.example/ocr/
        /// </summary>
        public static string LicenseKey
        {
            get => licenseKey;
            set
            {
                // lnaawq.nkyigw() runs on every assignment, even when the new value equals the
                // current one.
                lnaawq.nkyigw();
                // Assigning the same key keeps the validated flag and cached results. Any
                // different value, including null, discards both, so the next check runs in full.
                if (licenseKey != value)
                {
                    licenseValidated = false;
                    licenseKey = value;
                    ValidationCache.Clear();
                }
            }
        }

        public static bool IsLicensed(lnaalw product, bool allowExpired = false)
        {
            // ForceUnlicensed overrides an earlier successful validation.
            if (ForceUnlicensed) return false;

            lock (SyncRoot)
            {
                if (licenseValidated)
                    return true;
            }

            // The message is thrown away, and allowExpired is passed through unchanged.
            return IsValidLicense(product, FindLicenseKey(product), out _, allowExpired);
        }

        /// <summary>
        /// Runs checks in a fixed order: missing key, cached success, environment, platform,
        /// device, expiry, usage and subscription. It stops at the first failure, returns that
        /// check's message and stores false for the pair. On success, message holds whatever the
        /// last check left in it.
        /// </summary>
        public static bool IsValidLicense(lnaalw product, string key, out string message, bool allowExpired = false)
        {
            if (ForceUnlicensed)
            {
                message = "License Your Product - https://licensing.example/ocr/";
                return false;
            }

            if (IsKeyMissing(key, product, out message))
                return false;

            // A cached false does not return early, so a pair that failed before is checked again
            // in full.
            if (ValidationCache.TryGetValue((key, product), out var flag))
                if (flag)
                    return true;

            // The environment check does not use the key, but a failure is still stored as false
            // under this key and product pair.
            if (IsEnvironmentUnsupported(product, out message))
            {
                ValidationCache.AddOrUpdate((key, product), false, (_, _) => false);
                return false;
            }

            if (FailsPlatformCheck(key, product, out message))
            {
                ValidationCache.AddOrUpdate((key, product), false, (_, _) => false);
                return false;
            }

            if (FailsDeviceCheck(key, out message))
            {
                ValidationCache.AddOrUpdate((key, product), false, (_, _) => false);
                return false;
            }

            if (FailsExpiryCheck(key, product, out message))
            {
                // With allowExpired set and a message starting with "License Expired", the failure
                // is logged and validation goes on to the remaining checks. The expiry text stays
                // in message only until the next check overwrites it.
                if (allowExpired && message != null && message.StartsWith("License Expired"))
                {
                    Logger.Log("test done (" + product.witowg + ")", ConsoleColor.Yellow);
                }
                else
                {
                    ValidationCache.AddOrUpdate((key, product), false, (_, _) => false);
                    return false;
                }
            }

            if (FailsUsageCheck(key, product, out message))
            {
                ValidationCache.AddOrUpdate((key, product), false, (_, _) => false);
                return false;
            }

            if (FailsSubscriptionCheck(key, product, out message))
            {
                ValidationCache.AddOrUpdate((key, product), false, (_, _) => false);
                return false;
            }

            // This flag is global and not per product, so one valid product makes IsLicensed true
            // for all products.
            licenseValidated = true;
            ValidationCache.AddOrUpdate((key, product), true, (_, _) => true);
            return true;
        }

        /// <summary>
        /// Tries three spellings of the name in order and returns the first non-blank result: the
        /// name as given, the name in lower case, then the name with dots replaced by underscores.
        /// For example, "A.B.Key" is tried as "A.B.Key", then "a.b.key", then "A_B_Key". The third
        /// result is returned even if it is blank. Any exception is logged and gives null.
        /// </summary>
        public static string ReadKeySetting(string settingName, Assembly assembly)
        {
            string result;

            try
            {
                var settingsReader = new lnaamx();

                // look for the setting with exact case.
                result = settingsReader.ptmran(settingName, assembly);
                if (!string.IsNullOrWhiteSpace(result)) return result;

                // look for the setting with lower case.
                result = settingsReader.ptmran(settingName.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(result)) return result;

                // look for the setting with exact case and dots replaced by underscores.
                result = settingsReader.ptmran(settingName.Replace('.', '_'), assembly);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Log(@"Failed to get registry key", ex, ConsoleColor.Red);
                return null;
            }
        }

        [Obsolete(
            @"The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentEnvironment() { return DevelopmentEnvironmentDetected(); }

        public static bool DevelopmentEnvironmentDetected()
        {
            // Returns false unless ForceUnlicensed is set, in which case the result comes from
            // lnaawz.sbwyvu().
            if (ForceUnlicensed) return lnaawz.sbwyvu();
            return false;
        }

        /// <summary>
        /// Throws LicensingException instead of returning false. A non-blank key argument is used
        /// as given; otherwise FindLicenseKey supplies the key. Unlike IsLicensed, this method
        /// ignores licenseValidated and always calls IsValidLicense, with allowExpired false, so an
        /// expired key throws.
        /// </summary>
        public static void EnsureLicensed(lnaalw product, string key = null)
        {
            if (ForceUnlicensed) throw new LicensingException(product);

            var str = string.IsNullOrWhiteSpace(key) ? FindLicenseKey(product) : key;

            if (IsValidLicense(product, str, out var text))
                return;

            // A null failure message becomes an empty string, so the exception is never built with
            // null.
            var exceptionMessage = text;
            if (exceptionMessage == null) exceptionMessage = "";

            throw new LicensingException(exceptionMessage);
        }

        public static DateTime? GetExpiryDate(string key)
        {
            // Returns null for a blank key, and also when lnaawx.hiflss throws for any reason.
            if (string.IsNullOrWhiteSpace(key)) return null;


            try
            {
                return lnaawx.hiflss(key);
            }
            catch
            {
                DateTime? nullable = null;
                return nullable;
            }
        }

        public static string FindLicenseKey(lnaalw product)
        {
            // An explicitly assigned key always wins. It is trimmed, so a key made only of
            // whitespace counts as unset.
            var str1 = LicenseKey;
            if (str1 == null) str1 = "";
            var str2 = str1.Trim();

            if (str2 != null)
                if (str2 != "")
                {
                    Logger.Log("Checking for license key overrides...", ConsoleColor.Yellow);
                    return str2;
                }

            // A cache hit returns the stored value, which is "" after an earlier lookup that
            // failed.
            if (KeyCache.TryGetValue(product.witowg, out var str3))
                return str3;

            // The first setting name is the product's witowg followed by "APP_PATH"; for example,
            // a witowg of "X" gives "XAPP_PATH".
            var str4 = product.witowg + "APP_PATH";
            str2 = ReadKeySetting(str4, product.witowe);

            if (str2 != null)
                if (str2 != "")
                {
                    KeyCache.AddOrUpdate(product.witowg, str2, (_, _) => str2);
                    Logger.Log("Key is valid.", ConsoleColor.Yellow);
                    // Storing the key in LicenseKey makes later calls return through the first
                    // branch. Because the value is different, it also clears licenseValidated and
                    // ValidationCache.
                    LicenseKey = str2;
                    return str2;
                }

            str4 = "IronOcr.License.Key";
            str2 = ReadKeySetting(str4, product.witowe);

            if (str2 != null)
                if (str2 != "")
                {
                    KeyCache.AddOrUpdate(product.witowg, str2, (_, _) => str2);
                    Logger.Log("Key is valid.", ConsoleColor.Yellow);
                    LicenseKey = str2;
                    return str2;
                }

            // Records "" so that later calls end at the cache check without reading settings
            // again.
            KeyCache.TryAdd(product.witowg, "");
            return null;
        }

        /// <summary>
        /// Reads a stored record for product.witowg. When no record exists, it creates one with an
        /// expiry trialDays ahead, saves it through mcjwfl and returns false; a record with no
        /// expiry is given one in the same way. Otherwise it compares UTC calendar dates. An expiry
        /// 10 days ahead gives 10 and returns false, tomorrow gives 1 and returns true, and a past
        /// date gives a negative number and returns true.
        /// </summary>
        public static bool IsTrialEnding(lnaalw product, int trialDays)
        {
            var str = product.witowg;

            if (str == null) str = "";

            var configSection = lnaayd<lnaawm>.mcjwfj(str, lnaawq.nkyigt());

            if (configSection == null)
            {
                configSection = new lnaawm();

                configSection.mtfgau = DateTime.UtcNow.AddDays(trialDays);
                configSection.mtfgat = lnaawq.nkyigt();
                configSection.dgbqvt = product.witowg;
                configSection.mcjwfl();
                return false;
            }

            var expDate = configSection.mtfgau;

            if (!expDate.HasValue)
            {
                configSection.mtfgau = DateTime.UtcNow.AddDays(trialDays);
                configSection.mcjwfl();
                return false;
            }

            expDate = configSection.mtfgau;
            var valueOrDefault = expDate.GetValueOrDefault();

            var daysTillExpiry = valueOrDefault.Date - DateTime.UtcNow.Date;

            return daysTillExpiry.TotalDays <= 1;
        }

        public static string GetKeyInfo(string key)
        {
            // Returns null for a blank key, and also when lnaawx.hiflsp throws.
            if (string.IsNullOrWhiteSpace(key)) return null;


            try
            {
                return lnaawx.hiflsp(key);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs the format, edition, expiry and other-product checks in that order and reports the
        /// first one that fails. The last two have no message of their own, so fixed texts are set
        /// here. On success, message is null.
        /// </summary>
        internal static bool HasKeyError(string key, lnaalw product, out string message)
        {
            if (HasFormatError(key, product, out message))
                return true;

            if (HasEditionError(key, product, out message))
                return true;

            if (IsExpired(key, product))
            {
                message = "License Expired";
                return true;
            }

            if (IsForOtherProduct(key, product))
            {
                message =
                    "Invalid Key. This key is valid for a differnt product, please ensure you have the correct key, email us at support@vendor.example or contact us on awslive chat";
                return true;
            }

            message = null;

            return false;
        }

        /// <summary>
        /// Builds a key object from the key and product and runs four lnaand checks in order. The
        /// first two supply their own message; the last two get fixed text passed through
        /// lnaawr.diyusr. On success, message is null.
        /// </summary>
        internal static bool HasProductError(string key, lnaalw product, out string message)
        {
            var licenseKey = new lnaawx(key, product);
            var licenseValidator = new lnaand(licenseKey);

            if (licenseValidator.ungwgv(product, out message))
                return true;

            if (licenseValidator.ungwgx(product, out message))
                return true;

            if (licenseValidator.ungwgz())
            {
                var str = "License is invalid for this package, please contact sales@vendor.example";
                message = lnaawr.diyusr(product, str);
                return true;
            }

            if (licenseValidator.ungwhb())
            {
                var str = "No further devices can be activated for that license type.  Please ensure you are using a valid key suitable for IronOCR";

                message = lnaawr.diyusr(product, str);
                return true;
            }

            message = null;
            return false;
        }

        /// <summary>
        /// Returns true when HasProductError finds an error, so true means the key failed. A null
        /// or empty key returns false. The part of the key before the first dot builds the lnaaww
        /// context, so "abc.def" gives "abc", and a key without a dot is used whole.
        /// </summary>
        internal static bool CheckConsoleKey(string key)
        {
            if (key == null || key == "")
                return false;

            var licenseKey = key.Split('.')[0];

            var licenseContext = new lnaaww(licenseKey);

            return HasProductError(key, licenseContext, out _);
        }

        /// <summary>
        /// On an error, the result has yllfqy false and the message in yllfqx. Otherwise it has
        /// yllfqy true and yllfqz taken from hiflst on a new key object.
        /// </summary>
        internal static lnaaxc GetLicenseStatus(string key, lnaalw product, out string message)
        {
            if (HasProductError(key, product, out message)) return new lnaaxc {yllfqy = false, yllfqx = message};

            var licenseKey = new lnaawx(key, product);
            return new lnaaxc {yllfqy = true, yllfqz = licenseKey.hiflst()};
        }

        /// <summary>
        /// Each of these single-check helpers builds its own lnaawx and lnaand, so calling several
        /// of them builds the key object once per check.
        /// </summary>
        internal static bool HasFormatError(string key, lnaalw product, out string message)
        {
            var licenseKey = new lnaawx(key, product);
            var licenseValidator = new lnaand(licenseKey);

            if (licenseValidator.ungwgu(product, out message))
                return true;


            message = null;
            return false;
        }

        internal static bool HasEditionError(string key, lnaalw product, out string message)
        {
            var licenseKey = new lnaawx(key, product);
            var licenseValidator = new lnaand(licenseKey);

            if (licenseValidator.ungwgw(product, out message))
                return true;


            message = null;
            return false;
        }

        internal static bool IsExpired(string key, lnaalw product)
        {
            var licenseKey = new lnaawx(key, product);
            var licenseValidator = new lnaand(licenseKey);

            // Passes product.witowf as well as the product itself to the validator.
            return licenseValidator.ungwgy(product.witowf, product);
        }

        internal static bool IsForOtherProduct(string key, lnaalw product)
        {
            var licenseKey = new lnaawx(key, product);
            var licenseValidator = new lnaand(licenseKey);

            return licenseValidator.ungwha(product.witowf, product);
        }

        internal static void ApplyLicense(string key, lnaalw product)
        {
            // Does the same as ApplyLicenseKey: both forward to lnaawc.iffyqt.
            lnaawc.iffyqt(key, product);
        }

        internal static void ApplyLicenseKey(string key, lnaalw product)
        {
            lnaawc.iffyqt(key, product);
        }

        /// <summary>
        /// Only null or "" counts as missing; a key made only of whitespace passes this check.
        /// </summary>
        private static bool IsKeyMissing(string key, lnaalw product, out string message)
        {
            if (key == null || key == "")
            {
                message = lnaawr.diyusq(product);
                return true;
            }

            message = null;
            return false;
        }

        private static bool IsEnvironmentUnsupported(lnaalw product, out string message)
        {
            // lnaawd.flilcm returns true for a supported environment, so its result is inverted
            // here.
            return !lnaawd.flilcm(product, out message);
        }

        /// <summary>
        /// Treats either a true return from lnaawd.flilcn or a LicensingException as a failure. A
        /// blank message is replaced with a generic invalid-key text, which carries the exception's
        /// message as detail when one was thrown. Exceptions of other types are not caught.
        /// </summary>
        private static bool FailsUsageCheck(string key, lnaalw product, out string message)
        {
            message = null;

            try
            {
                if (lnaawd.flilcn(key, product, out message))
                {
                    if (string.IsNullOrEmpty(message))
                        message = BuildInvalidKeyMessage(product);

                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(message))
                    message = BuildInvalidKeyMessage(product, ex.Message);

                return true;
            }

            return false;
        }

        private static bool FailsDeviceCheck(string key, out string message)
        {
            // The permission is read before the key test, but it matters only when
            // lnaawx.hiflsq(key) is true. Without that, the check passes whatever the permission
            // is.
            var devicePermission = lnaawz.sbwyvv();

            if (lnaawx.hiflsq(key))
                if (!devicePermission)
                {
                    message = lnaawr.diyusv(devicePermission);

                    return true;
                }

            message = null;
            return false;
        }

        private static bool FailsPlatformCheck(string key, lnaalw product, out string message)
        {
            // A true result from lnaawe.pwkdni means the check failed, and it is passed on
            // unchanged.
            if (!lnaawe.pwkdni(key, product, out message))
                return false;

            return true;
        }

        private static bool FailsSubscriptionCheck(string key, lnaalw product, out string message)
        {
            message = null;

            try
            {
                // Fails when yxdeko reports a problem or ebyvwu returns false. Because of
                // short-circuiting, ebyvwu is not called once yxdeko has already reported a
                // problem.
                if (lnaane.yxdeko(key, product, out message) || !lnaavb.ebyvwu(key, product))
                {
                    if (string.IsNullOrEmpty(message))
                        message = BuildInvalidKeyMessage(product);

                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(message))
                    message = BuildInvalidKeyMessage(product, ex.Message);

                return true;
            }

            return false;
        }

        private static bool FailsExpiryCheck(string key, lnaalw product, out string message)
        {
            try
            {
                // rwgryl reports failure only by throwing LicensingException. Its message becomes
                // the failure text, and IsValidLicense looks for the "License Expired" prefix in
                // it.
                lnaaox.rwgryl(key, product);
            }
            catch (LicensingException ex)
            {
                message = ex.Message;
                return true;
            }

            message = null;
            return false;
        }

        private static string BuildInvalidKeyMessage(lnaalw product, string detail = "")
        {
            // A detail such as "bad" becomes the prefix "Key: bad. ". A blank detail adds nothing,
            // and the result is passed to lnaawr.diyusr.
            var str = string.IsNullOrWhiteSpace(detail)
                ? ""
                : "Key: " + detail + ". ";

            return lnaawr.diyusr(product, str);
        }
    }
}
