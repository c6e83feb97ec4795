/*
 * Decides whether a licensable product type may run, by finding a license key and passing it
 * through a fixed chain of checks. GetLicenseKey looks for a key in this order: the global key, a
 * per-type cache, a type-specific application setting, then a suite-wide setting. LicenseIsValid
 * then runs the checks in a set order and records each pass or fail in a cache keyed by key and
 * type. GlobalLicenseKey, the verified flag and both caches are shared static state; changing the
 * global key clears the pass cache and the verified flag. DisableTestingMode makes every public
 * check fail or throw.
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
    /// Holds only static state, so every caller in the process shares one license key, one verified
    /// flag and both caches.
    /// </summary>
    internal static class LicenseHelper
    {
        /// <summary>
        /// This property is for testing purpose, do not use anywhere else
        /// <para>when you are done testing it, please set it back to false</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool DisableTestingMode { get; set; } = false;
        /// <summary>
        /// Maps a type name to the key found in configuration; an empty string records that no key
        /// was found.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> _licenseKeyCache = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Remembers the last pass or fail for each key and type pair; LicenseIsValid returns early
        /// only on a cached pass.
        /// </summary>
        private static readonly ConcurrentDictionary<(string dataTypeName, LicensableProductCommon type), bool> LicensableProductPassedCache = new ConcurrentDictionary<(string dataTypeName, LicensableProductCommon type), bool>();
        /// <summary>
        /// Set by the first successful LicenseIsValid call for any type; after that IsLicensed
        /// returns true for every type until the global key changes.
        /// </summary>
        private static bool IsLicenseVerified = false;
        /// <summary>
        /// Guards only the read of IsLicenseVerified in IsLicensed; validation itself runs outside
        /// the lock.
        /// </summary>
        private static readonly object Sync = new object();
        private static string _currentLicenseKey;
        /// <summary>
        /// Used to add a license key globally for a running instance.
        /// <para>If no global key is defined the license would be read from configuration.</para>
        /// </summary>
        public static string GlobalLicenseKey {
            get { return _currentLicenseKey; }
            // Initialize runs on every assignment, even when the value is unchanged. Only a
            // different value resets the verified flag and the pass cache, so results for the old
            // key are not reused for the new one. The per-type key cache is left as it is.
            set {
                LicenseEnvironment.Initialize();
                if (_currentLicenseKey != value)
                {
                    _currentLicenseKey = value;
                    IsLicenseVerified = false;
                    LicensableProductPassedCache.Clear();
                }
            }
        }

        /// <summary>
        /// Determine whether a valid license is available for the type.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="logMessageToConsole"></param>
        /// <returns></returns>
        public static bool IsLicensed(LicensableProductCommon type, bool logMessageToConsole = false)
        {
            // The testing switch wins over every other path, including an earlier verified result.
            if (DisableTestingMode)
            {
                return false;
            }

            // A single success for any type lets later calls skip both key lookup and validation.
            lock (Sync)
            {
                if (IsLicenseVerified)
                {
                    return true;
                }
            }

            string message;
            // Goes through the same checks as VerifyLicense, but the message is dropped and the
            // caller only gets a bool.
            return LicenseIsValid(type, GetLicenseKey(type), out message, logMessageToConsole);
        }

        /// <summary>
        /// Check if valid license is supporting a Data Type. If reason is returned, length is greater than 0.
        /// </summary>
        /// <param name="type">Data Type</param>
        /// <param name="licenseKey">License Key to Check</param>
        /// <param name="validationMessage">Message of why license is Invalid. Used for Exception Reporting.</param>
        /// <param name="logMessageToConsole">Log a warning to the console for some failures.</param>
        /// <returns></returns>
        public static bool LicenseIsValid(LicensableProductCommon type, string licenseKey, out string validationMessage, bool logMessageToConsole = false)
        {
            // The out message must be set before returning, so the testing path also supplies one.
            if (DisableTestingMode)
            {
                validationMessage = ProtectedStrings.Get(47866);
                return false;
            }

            // A null or empty key fails here with a key-missing message and is never cached,
            // because there is no key to cache it under.
            if (IsLicenseKeyMissing(licenseKey, type, out validationMessage))
            {
                return false;
            }

            (string name, LicensableProductCommon type) tuple =
                (licenseKey, type);

            // A cached failure does not end the call; the checks below run again, so a key
            // rejected earlier can pass later.
            bool isCached;
            if (LicensableProductPassedCache.TryGetValue(tuple, out isCached))
            {
                if (isCached)
                {
                    return true;
                }
            }

            // The checks run in this order and the first failure stops the chain: product
            // availability, blocked keys, trial key in production, enforcement, key acceptance,
            // then verification. Each failure is cached as false for this key and type.
            if (IsProductUnavailable(type, out validationMessage))
            {
                LicensableProductPassedCache.AddOrUpdate(tuple, false, (key, oldValue) => false);
                return false;
            }

            if (IsKeyBlocked(licenseKey, type, out validationMessage))
            {
                LicensableProductPassedCache.AddOrUpdate(tuple, false, (key, oldValue) => false);
                return false;
            }

            if (IsTrialKeyInProduction(licenseKey, out validationMessage))
            {
                LicensableProductPassedCache.AddOrUpdate(tuple, false, (key, oldValue) => false);
                return false;
            }

            // When console logging is requested and the enforcement message starts with the given
            // prefix, a warning naming the type is logged and the chain goes on to the next checks
            // instead of failing. Any other enforcement failure is cached and returned as false.
            if (IsEnforcementFailing(licenseKey, type, out validationMessage))
            {
                if (logMessageToConsole && validationMessage != null &&
                    validationMessage.StartsWith(ProtectedStrings.Get(47800)))
                {
                    Logger.Log(ProtectedStrings.Get(47685) + type.Name + ProtectedStrings.Get(47742), ConsoleColor.Red);
                }
                else
                {
                    LicensableProductPassedCache.AddOrUpdate(tuple, false, (key, oldValue) => false);
                    return false;
                }
            }

            if (IsKeyRejected(licenseKey, type, out validationMessage))
            {
                LicensableProductPassedCache.AddOrUpdate(tuple, false, (key, oldValue) => false);
                return false;
            }

            if (IsVerificationFailing(licenseKey, type, out validationMessage))
            {
                LicensableProductPassedCache.AddOrUpdate(tuple, false, (key, oldValue) => false);
                return false;
            }

            // The verified flag is set only after every check has passed. It applies to all types,
            // not just this one.
            IsLicenseVerified = true;
            LicensableProductPassedCache.AddOrUpdate(tuple, true, (key, oldValue) => true);
            return true;
        }

        /// <summary>
        /// Return an application setting, trying the key as given, in lower case and with a replaced separator.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="assembly"></param>
        /// <returns></returns>
        public static string GetAppSetting(string key, Assembly assembly)
        {
            // Tries three forms of the key, for example the key as given, then its lower-case
            // form, then the key with one separator character replaced by another. A null or
            // whitespace value from either of the first two tries moves on to the next form.
            string value = null;
            try
            {
                var reader = new ConfigurationReader();
                value = reader.Read(key, assembly);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }

                value = reader.Read(key.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }

                // The third result is returned as read, so it may be null or whitespace.
                value = reader.Read(key.Replace((char)ProtectedNumbers.GetInt32(18), (char)ProtectedNumbers.GetInt32(1113)), assembly);
                return value;
            }
            catch (Exception ex)
            {
                // Any exception from reading configuration is logged, and the method returns null,
                // the same as when no setting was found.
                Logger.Log(ProtectedStrings.Get(48043), ex, (ConsoleColor)ProtectedNumbers.GetInt32(8));
            }

            return null;
        }

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentEnvironment()
        {
            return DevelopmentEnvironmentDetected();
        }

        public static bool DevelopmentEnvironmentDetected()
        {
            // In testing mode this always reports a non-development environment.
            if ( DisableTestingMode ) return false;
            return LicenseChecker.IsDevelopmentEnvironment();
        }
        
        /// <summary>
        /// Execute license validation and throw an exception if license is missing
        /// </summary>
        /// <param name="type"></param>
        /// <param name="licenseKey"></param>
        /// <exception cref="LicensingException"></exception>
        public static void VerifyLicense(LicensableProductCommon type, string licenseKey = null)
        {
            // Testing mode throws a type-based exception without looking up or checking any key.
            if (DisableTestingMode)
            {
                throw new LicensingException(type);
            }

            // A null, empty or whitespace argument falls back to the configured key, so callers
            // can pass nothing and rely on configuration.
            var key = string.IsNullOrWhiteSpace(licenseKey) ? GetLicenseKey(type) : licenseKey;
            string message;
            if (LicenseIsValid(type, key, out message, false) == false)
            {
                // A failed check with no message still throws, using an empty message.
                throw new LicensingException(message ?? "");
            }
        }

        /// <summary>
        /// Return expiry date of the license
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        public static DateTime? GetLicenceExpiryDate(string licenseKey)
        {
            // Blank keys and any exception from reading the key both give null, so a null result
            // cannot tell a bad key from a missing one.
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return null;
            }

            try
            {
                return LicenseKeyInfo.GetExpiryDate(licenseKey);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get License Key for Provided Type. Return null or an empty string if license is not found.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetLicenseKey(LicensableProductCommon type)
        {
            // A non-blank global key always wins. It is trimmed on return, but the stored value
            // keeps its whitespace.
            if (!string.IsNullOrWhiteSpace(GlobalLicenseKey))
            {
                Logger.Log(ProtectedStrings.Get(47957), ConsoleColor.Red);
                return GlobalLicenseKey.Trim();
            }

            string license;
            // A cached empty string is returned as is. So the first lookup that finds nothing
            // returns null, but later lookups for the same type name return an empty string.
            if (_licenseKeyCache.TryGetValue(type.Name, out license)) return license;

            // The type-specific setting name is the type name followed by a fixed suffix; the
            // suite-wide setting is used only when this one is null or empty.
            var settingName = type.Name + ".LicenseKey";
            var lic = GetAppSetting(settingName, type.Assembly);

            if (!string.IsNullOrEmpty(lic))
            {
                _licenseKeyCache.AddOrUpdate(type.Name, lic, (k, v) => lic);
                Logger.Log(ProtectedStrings.Get(47893), ConsoleColor.Red);
                // Storing the found key as the global key clears the pass cache and the verified
                // flag. Every later lookup, for any type, then returns this key from the first
                // branch.
                GlobalLicenseKey = lic;
                return lic;
            }

            settingName = "IronSuite.LicenseKey";
            lic = GetAppSetting(settingName, type.Assembly);

            if (!string.IsNullOrEmpty(lic))
            {
                _licenseKeyCache.AddOrUpdate(type.Name, lic, (k, v) => lic);
                Logger.Log(ProtectedStrings.Get(42221), ConsoleColor.Red);
                GlobalLicenseKey = lic;
                return lic;
            }

            // TryAdd does not overwrite, so a key cached for this name by another thread stays in
            // place.
            _licenseKeyCache.TryAdd(type.Name, "");

            return null;
        }

        /// <summary>
        /// Start or read the stored trial period of the type and return true when it ends within the threshold.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="days">Length of a newly started trial period.</param>
        /// <returns></returns>
        public static bool IsTrialPeriodEnding(LicensableProductCommon type, int days)
        {
            // The trial record is looked up by type name and the current machine key; a null type
            // name is looked up as an empty string.
            var record = PersistentStore<TrialRecord>.Load(type.Name ?? "", LicenseEnvironment.GetMachineKey());

            // The first call for a type on a machine starts the trial from the current UTC time
            // and reports it as not ending.
            if (record == null)
            {
                record = new TrialRecord();
                record.ProductName = type.Name;
                record.MachineKey = LicenseEnvironment.GetMachineKey();
                record.ExpiresOn = DateTime.UtcNow.AddDays(days);
                record.Save();
                return false;
            }

            // A record without an expiry gets a new trial period starting now, and the call again
            // returns false.
            if (!record.ExpiresOn.HasValue)
            {
                record.ExpiresOn = DateTime.UtcNow.AddDays(days);
                record.Save();
                return false;
            }

            // Only UTC calendar dates are compared, so the time of day does not matter. For
            // example, an expiry at 23:00 three days ahead, checked at 01:00, gives 3 days. That
            // number is compared with the threshold.
            var remaining = record.ExpiresOn.Value.Date - DateTime.UtcNow.Date;
            return remaining.TotalDays <= ProtectedNumbers.GetDouble(1);
        }

        /// <summary>
        /// Return hash value of the license
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        public static string GetLicenceHash(string licenseKey)
        {
            // Like the expiry lookup, a blank key or any exception gives null.
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return null;
            }

            try
            {
                return LicenseKeyInfo.GetLicenceHash(licenseKey);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Check that the license key covers the type.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <param name="type"></param>
        /// <param name="validationMessage"></param>
        /// <returns></returns>
        internal static bool CheckLicenseCoverage(string licenseKey, LicensableProductCommon type, out string validationMessage)
        {
            // Checks run in this order and stop at the first failure: product, platform, edition,
            // usage. Each helper builds its own key info and validator from the same key.
            if (!IsKeyForProduct(licenseKey, type, out validationMessage))
            {
                return false;
            }

            if (!IsKeyForPlatform(licenseKey, type, out validationMessage))
            {
                return false;
            }

            if (!CoversEdition(licenseKey, type))
            {
                validationMessage = ProtectedStrings.Get(42301);
                return false;
            }

            if (!CoversUsage(licenseKey, type))
            {
                validationMessage = ProtectedStrings.Get(42750);
                return false;
            }

            // On success the message is null, so callers can treat a non-null message as a failure
            // reason.
            validationMessage = null;
            return true;
        }

        /// <summary>
        /// Check the state of the license key for the type.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <param name="type"></param>
        /// <param name="validationMessage"></param>
        /// <returns></returns>
        internal static bool CheckLicenseState(string licenseKey, LicensableProductCommon type, out string validationMessage)
        {
            // One validator is shared by all four state checks. It checks expiry, then version
            // support, then signature, then revocation.
            var info = new LicenseKeyInfo(licenseKey, type);
            var validator = new LicenseKeyValidator(info);

            if (!validator.IsNotExpired(type, out validationMessage))
            {
                return false;
            }

            if (!validator.IsVersionSupported(type, out validationMessage))
            {
                return false;
            }

            // The signature and revocation checks give no message of their own, so a detail text
            // is formatted together with the type.
            if (!validator.IsSignatureValid())
            {
                var detail = ProtectedStrings.Get(42687);
                validationMessage = LicenseMessage.Format(type, detail);
                return false;
            }

            if (!validator.IsNotRevoked())
            {
                var detail = ProtectedStrings.Get(42611);
                validationMessage = LicenseMessage.Format(type, detail);
                return false;
            }

            validationMessage = null;
            return true;
        }

        /// <summary>
        /// Check the state of a license key for the product named in the key.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        internal static bool IsLicenseKeyValid(string licenseKey)
        {
            // An empty or null key fails straight away, but a whitespace-only key goes on to be
            // parsed.
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            // The product name is the part before the first separator. Split always returns at
            // least one element, so a key with no separator is used whole as the name.
            var productName = licenseKey.Split((char)ProtectedNumbers.GetInt32(18))[0];
            LicensableProductCommon type = new ProductByName(productName);
            string message;
            return CheckLicenseState(licenseKey, type, out message);
        }

        /// <summary>
        /// On failure the result carries only the message; on success it carries only the key
        /// details, read from a new key info.
        /// </summary>
        internal static LicenseValidationResult GetValidationResult(string licenseKey, LicensableProductCommon type, out string validationMessage)
        {
            if (!CheckLicenseState(licenseKey, type, out validationMessage))
            {
                return new LicenseValidationResult { IsValid = false, Message = validationMessage };
            }

            var info = new LicenseKeyInfo(licenseKey, type);
            return new LicenseValidationResult { IsValid = true, Details = info.GetDetails() };
        }

        /// <summary>
        /// Wraps the validator's product check and always sets the message to null on success,
        /// whatever the validator left in it.
        /// </summary>
        internal static bool IsKeyForProduct(string licenseKey, LicensableProductCommon type, out string validationMessage)
        {
            var info = new LicenseKeyInfo(licenseKey, type);
            var validator = new LicenseKeyValidator(info);
            if (!validator.IsForProduct(type, out validationMessage))
            {
                return false;
            }

            validationMessage = null;
            return true;
        }

        /// <summary>
        /// Same pattern as the product check, applied to the platform.
        /// </summary>
        internal static bool IsKeyForPlatform(string licenseKey, LicensableProductCommon type, out string validationMessage)
        {
            var info = new LicenseKeyInfo(licenseKey, type);
            var validator = new LicenseKeyValidator(info);
            if (!validator.IsForPlatform(type, out validationMessage))
            {
                return false;
            }

            validationMessage = null;
            return true;
        }

        /// <summary>
        /// The validator gets both the type's Kind and the type itself.
        /// </summary>
        internal static bool CoversEdition(string licenseKey, LicensableProductCommon type)
        {
            var info = new LicenseKeyInfo(licenseKey, type);
            var validator = new LicenseKeyValidator(info);
            return validator.CoversEdition(type.Kind, type);
        }

        internal static bool CoversUsage(string licenseKey, LicensableProductCommon type)
        {
            var info = new LicenseKeyInfo(licenseKey, type);
            var validator = new LicenseKeyValidator(info);
            return validator.CoversUsage(type.Kind, type);
        }

        /// <summary>
        /// Both reporting methods pass the same arguments to the same reporter call.
        /// </summary>
        internal static void ReportLicenseUse(string licenseKey, LicensableProductCommon type)
        {
            LicenseReporter.Report(licenseKey, type);
        }

        internal static void ReportLicenseCheck(string licenseKey, LicensableProductCommon type)
        {
            LicenseReporter.Report(licenseKey, type);
        }

        /// <summary>
        /// Only null and the empty string count as missing. A whitespace key is passed on to the
        /// later checks.
        /// </summary>
        private static bool IsLicenseKeyMissing(string licenseKey, LicensableProductCommon type, out string validationMessage)
        {
            if (licenseKey == null || licenseKey == "")
            {
                validationMessage = LicenseMessage.KeyMissing(type);
                return true;
            }

            validationMessage = null;
            return false;
        }

        private static bool IsProductUnavailable(LicensableProductCommon type, out string validationMessage)
        {
            // Turns the guard's allowed result into the failing-case bool that LicenseIsValid
            // expects.
            return LicenseGuard.IsProductAllowed(type, out validationMessage) == false;
        }

        private static bool IsKeyRejected(string licenseKey, LicensableProductCommon type, out string validationMessage)
        {
            // The out variable is set before the try so it is defined when the guard throws. A
            // message the guard wrote before throwing is kept, and a generic failure text is used
            // only when none was given.
            validationMessage = null;
            try
            {
                if (!LicenseGuard.IsKeyAccepted(licenseKey, type, out validationMessage))
                {
                    if (string.IsNullOrEmpty(validationMessage))
                    {
                        validationMessage = FormatFailure(type, "");
                    }

                    return true;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(validationMessage))
                {
                    validationMessage = FormatFailure(type, ex.Message);
                }

                return true;
            }

            return false;
        }

        private static bool IsTrialKeyInProduction(string licenseKey, out string validationMessage)
        {
            // The environment is read for every key, trial or not. It is also passed on so the
            // message can depend on it.
            bool isProduction = LicenseChecker.IsProductionEnvironment();
            if (LicenseKeyInfo.IsTrialKey(licenseKey) && isProduction)
            {
                validationMessage = LicenseMessage.TrialKeyNotAllowed(isProduction);
                return true;
            }

            validationMessage = null;
            return false;
        }

        private static bool IsKeyBlocked(string licenseKey, LicensableProductCommon type, out string validationMessage)
        {
            // The blocked-key lookup supplies its own message in both outcomes.
            if (BlockedKeys.IsBlocked(licenseKey, type, out validationMessage))
            {
                return true;
            }

            return false;
        }

        private static bool IsVerificationFailing(string licenseKey, LicensableProductCommon type, out string validationMessage)
        {
            validationMessage = null;
            try
            {
                // The usage policy is checked only when key verification passes. So a policy
                // failure usually has no message and gets the generic failure text.
                if (!KeyVerifier.Verify(licenseKey, type, out validationMessage) || !UsagePolicy.IsAllowed(licenseKey, type))
                {
                    if (string.IsNullOrEmpty(validationMessage))
                    {
                        validationMessage = FormatFailure(type, "");
                    }

                    return true;
                }
            }
            catch (LicensingException ex)
            {
                // The exception message is used only when verification has not already set a
                // message.
                if (string.IsNullOrEmpty(validationMessage))
                {
                    validationMessage = FormatFailure(type, ex.Message);
                }

                return true;
            }

            return false;
        }

        private static bool IsEnforcementFailing(string licenseKey, LicensableProductCommon type, out string validationMessage)
        {
            try
            {
                // Only LicensingException is turned into a failure. Other exceptions reach the
                // caller of LicenseIsValid.
                LicenseEnforcer.Enforce(licenseKey, type);
            }
            catch (LicensingException ex)
            {
                validationMessage = ex.Message;
                return true;
            }

            validationMessage = null;
            return false;
        }

        private static string FormatFailure(LicensableProductCommon type, string detail = "")
        {
            // A non-blank detail is wrapped between two fixed fragments; a blank detail leaves
            // only the type-based message.
            var text = string.IsNullOrWhiteSpace(detail) ? "" : ProtectedStrings.Get(42972) + detail + ProtectedStrings.Get(42984);
            return LicenseMessage.Format(type, text);
        }
    }
}
