/*
 * Decides whether a licensed product may run with a given license key, and builds the messages
 * shown when it may not. GetLicenseKey finds the key: first the one set in code, then a cached or
 * configured per-product key, then a shared configuration key. CheckLicense runs an ordered chain
 * of checks on that key: missing, key type, revoked, trial in production, development restriction,
 * content and signature. It records each outcome in a cache keyed by key and product. IsLicensed
 * and ThrowIfUnlicensed combine the lookup with the check. Setting LicenseKey clears that cache
 * and the success flag, so the next call checks again.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal static class LicenseValidation
    {
        /// <summary>
        /// Used as the message when validation is disabled. getLicenseErrorMessage also compares
        /// against it to choose the generic message form.
        /// </summary>
        internal const string LicenseErrorMessage = "Error 0x01 while validating license key";

        /// <summary>
        /// Maps product name to the key found in configuration. An empty string is stored when
        /// nothing was found, so later lookups return it without reading configuration again.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> _licenseKeyCache = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Outcome of CheckLicense per key and product. Only a cached true short-circuits; a cached
        /// false still reruns the whole chain.
        /// </summary>
        private static readonly ConcurrentDictionary<(string, LicensedProduct), bool> _licensedFeatureStatusCache = new ConcurrentDictionary<(string, LicensedProduct), bool>();
        /// <summary>
        /// Set after any successful CheckLicense and cleared when LicenseKey changes. While it is
        /// set, IsLicensed returns true for every product without checking.
        /// </summary>
        private static bool _isLicenseRuntimeMessageDisplayed = false;
        /// <summary>
        /// Lock object for the read of _isLicenseRuntimeMessageDisplayed in IsLicensed.
        /// </summary>
        private static readonly object _isLicenseRuntimeLockObject = new object();

        /// <summary>
        /// When true, every check here fails: IsLicensed and CheckLicense return false,
        /// ThrowIfUnlicensed throws, and DevelopmentEnvironmentDetected reports false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool IsLicenseValidationDisabled { get; set; } = false;

        private static string _licenseKey = null;
        public static string LicenseKey
        {
            get => _licenseKey;
            set
            {
                // Runs on every assignment, even when the value is unchanged.
                LicenseRuntime.Initialize();
                // Only a real change resets state, so assigning the same key again keeps the
                // cached outcomes and the success flag.
                if (_licenseKey != value)
                {
                    _licenseKey = value;
                    _isLicenseRuntimeMessageDisplayed = false;
                    _licensedFeatureStatusCache.Clear();
                }
            }
        }

        /// <summary>
        /// Prefix that marks a development-environment failure which ignoreDevelopmentMode may
        /// skip. CheckLicense matches it with StartsWith against the message from the guard.
        /// </summary>
        static string developmentEnvironmentFailedMsg = "Development environment requires loading the license key via the License class:" + Environment.NewLine;

        /// <summary>
        /// Returns whether the product may run with the key GetLicenseKey resolves; the validation
        /// message is discarded. Returns false when validation is disabled, and true at once if any
        /// check has succeeded since the key last changed.
        /// </summary>
        public static bool IsLicensed(LicensedProduct product, bool ignoreDevelopmentMode = false)
        {
            if (IsLicenseValidationDisabled) return false;

            lock (_isLicenseRuntimeLockObject)
            {
                if (_isLicenseRuntimeMessageDisplayed) return true;
            }

            return CheckLicense(product, GetLicenseKey(product), out _, ignoreDevelopmentMode);
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, whose message goes to
        /// licenseMessage. Each failure from the key-type step on is cached as false; success
        /// caches true and sets the success flag. Example: a trial key on a production machine
        /// passes the type and revocation checks, then fails at IsTrialKeyInProduction, so the
        /// content and signature checks never run.
        /// </summary>
        public static bool CheckLicense(LicensedProduct product, string licenseKey, out string licenseMessage, bool ignoreDevelopmentMode = false)
        {
            if (IsLicenseValidationDisabled)
            {
                licenseMessage = LicenseErrorMessage;
                return false;
            }

            // A null or empty key fails here with the missing-key message, before the type parser
            // sees it and without touching the cache.
            if (IsKeyMissing(licenseKey, product, out licenseMessage)) return false;

            // A cached false falls through and the full chain runs again, so the same key can pass
            // later, for example once the environment it runs in changes.
            if (_licensedFeatureStatusCache.TryGetValue((licenseKey, product), out bool isLicensed))
            {
                if (isLicensed) return true;
            }

            // The parsed type drives the supported-type check and chooses which validator and
            // signature path run later.
            LicenseKeyType keyType = LicenseKeyParser.GetKeyType(licenseKey);

            if (IsKeyTypeUnsupported(product, keyType, out licenseMessage))
            {
                _licensedFeatureStatusCache.AddOrUpdate((licenseKey, product), false, (key, value) => false);
                return false;
            }

            // Revocation is checked before any environment or content check.
            if (IsKeyRevoked(licenseKey, product, out licenseMessage))
            {
                _licensedFeatureStatusCache.AddOrUpdate((licenseKey, product), false, (key, value) => false);
                return false;
            }

            if (IsTrialKeyInProduction(licenseKey, out licenseMessage))
            {
                _licensedFeatureStatusCache.AddOrUpdate((licenseKey, product), false, (key, value) => false);
                return false;
            }

            // With ignoreDevelopmentMode, a failure whose message starts with
            // developmentEnvironmentFailedMsg is only logged and the chain goes on. Any other
            // restriction message, or a null one, still fails.
            if (IsDevelopmentEnvironmentRestricted(licenseKey, product, out licenseMessage))
            {
                if (ignoreDevelopmentMode && licenseMessage != null && licenseMessage.StartsWith(developmentEnvironmentFailedMsg))
                {
                    EvtaLiaware.Logger.Log("The " + product.Name + " license key check is skipped for the development environment", ConsoleColor.DarkYellow);
                }
                else
                {
                    _licensedFeatureStatusCache.AddOrUpdate((licenseKey, product), false, (key, value) => false);
                    return false;
                }
            }

            if (IsKeyInvalid(licenseKey, product, keyType, out licenseMessage))
            {
                _licensedFeatureStatusCache.AddOrUpdate((licenseKey, product), false, (key, value) => false);
                return false;
            }

            // Last gate: classic signature verification, or for JWT keys verification plus the
            // check that the product is included.
            if (IsKeySignatureInvalid(licenseKey, product, keyType, out licenseMessage))
            {
                _licensedFeatureStatusCache.AddOrUpdate((licenseKey, product), false, (key, value) => false);
                return false;
            }

            // From here IsLicensed returns true for any product until LicenseKey is assigned a
            // different value.
            _isLicenseRuntimeMessageDisplayed = true;
            _licensedFeatureStatusCache.AddOrUpdate((licenseKey, product), true, (key, value) => true);
            return true;
        }

        /// <summary>
        /// Tries three forms of the name in order: as given, lower-cased, then with '~' replaced by
        /// '.'. Returns the first non-blank value; the third lookup's value is returned as is,
        /// blank or not. Any exception is logged and turns into null.
        /// </summary>
        public static string getLicenseKeyFromConfigFile(string s, Assembly assembly)
        {
            string returnValue = null;
            try
            {
                var cmr = new LicenseConfiguration();

                returnValue = cmr.Get(s, assembly);
                if (!string.IsNullOrWhiteSpace(returnValue)) return returnValue;

                returnValue = cmr.Get(s.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(returnValue)) return returnValue;

                returnValue = cmr.Get(s.Replace('~', '.'), assembly);
                return returnValue;
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log("Whilst obtaining License Key", ex, ConsoleColor.DarkRed);
            }

            return null;
        }

        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentEnvironment() => DevelopmentEnvironmentDetected();

        public static bool DevelopmentEnvironmentDetected()
        {
            // Environment detection is skipped entirely when validation is disabled.
            if (!IsLicenseValidationDisabled) return EnvironmentDetector.DevelopmentEnvironmentDetected();
            return false;
        }

        /// <summary>
        /// A blank licenseKey argument means the resolved key is used instead. Throws
        /// LicensingException with the check's message, or an empty message if none was set.
        /// Disabled validation throws the product-based exception before any lookup.
        /// </summary>
        public static void ThrowIfUnlicensed(LicensedProduct product, string licenseKey = null)
        {
            if (IsLicenseValidationDisabled) throw new LicensingException(product);

            string licenseKeyToCheck = string.IsNullOrWhiteSpace(licenseKey) ? GetLicenseKey(product) : licenseKey;
            if (CheckLicense(product, licenseKeyToCheck, out string licenseMessage))
            {
                return;
            }

            throw new LicensingException(licenseMessage ?? "");
        }

        /// <summary>
        /// Null means either a blank key or a read that threw.
        /// </summary>
        public static DateTime? LicenseExpirationDate(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey)) return null;

            try
            {
                return LicenseJwt.GetExpirationDate(licenseKey);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the product license for this installation or machine, if any
        /// </summary>
        public static string GetLicenseKey(LicensedProduct product)
        {
            // Null becomes empty and surrounding whitespace is trimmed, so a blank key set in code
            // falls through to configuration.
            string licenseKey = (LicenseKey ?? "").Trim();

            if (licenseKey != null && licenseKey != "")
            {
                EvtaLiaware.Logger.Log("Using the license key set in code", ConsoleColor.DarkYellow);
                return licenseKey;
            }

            // A cached empty string from an earlier miss is returned as is, so later calls get an
            // empty string rather than null and skip the configuration files.
            if (_licenseKeyCache.TryGetValue(product.Name, out string cachedLicenseKey)) return cachedLicenseKey;

            // The per-product file comes first; for example, a product Name of "Pdf" gives
            // "PdfLicence.config". The shared License.config is tried next.
            string licenseFile = product.Name + "Licence.config";
            licenseKey = getLicenseKeyFromConfigFile(licenseFile, product.Assembly);
            if (licenseKey != null && licenseKey != "")
            {
                _licenseKeyCache.AddOrUpdate(product.Name, licenseKey, (string a, string b) => licenseKey);
                EvtaLiaware.Logger.Log("Using the license key found in the product configuration", ConsoleColor.DarkYellow);
                // Assigning LicenseKey also clears the outcome cache and the success flag, and
                // makes later calls take the set-in-code branch above.
                LicenseKey = licenseKey;
                return licenseKey;
            }

            licenseFile = "License.config";
            licenseKey = getLicenseKeyFromConfigFile(licenseFile, product.Assembly);
            if (licenseKey != null && licenseKey != "")
            {
                _licenseKeyCache.AddOrUpdate(product.Name, licenseKey, (string a, string b) => licenseKey);
                EvtaLiaware.Logger.Log("Using the license key found in the shared configuration", ConsoleColor.DarkYellow);
                LicenseKey = licenseKey;
                return licenseKey;
            }

            // Records the miss so configuration is not read again. TryAdd keeps any value another
            // thread stored first.
            _licenseKeyCache.TryAdd(product.Name, "");
            return null;
        }

        /// <summary>
        /// Loads the stored trial record for this product and machine. With no record, or no expiry
        /// in it, the trial starts now: trialDays 14 sets expiry 14 days ahead in UTC, saves it and
        /// reports not expired. Otherwise it compares UTC calendar dates, so the trial counts as
        /// expired from the start of the expiry day: an expiry date equal to today gives 0 days and
        /// true.
        /// </summary>
        public static bool IsTrialExpired(LicensedProduct product, int trialDays)
        {
            TrialRecord record = SecureStore<TrialRecord>.Load(product.Name ?? "", LicenseRuntime.GetMachineId());
            if (record == null)
            {
                record = new TrialRecord();
                record.ProductName = product.Name;
                record.MachineId = LicenseRuntime.GetMachineId();
                record.ExpiryDate = DateTime.UtcNow.AddDays(trialDays);
                record.Save();
                return false;
            }

            if (!record.ExpiryDate.HasValue)
            {
                record.ExpiryDate = DateTime.UtcNow.AddDays(trialDays);
                record.Save();
                return false;
            }

            TimeSpan remaining = record.ExpiryDate.Value.Date - DateTime.UtcNow.Date;
            return remaining.TotalDays <= 0;
        }

        /// <summary>
        /// Null means either a blank key or a read that threw.
        /// </summary>
        public static string GetLicenseeCompanyName(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey)) return null;

            try
            {
                return LicenseJwt.GetCompanyName(licenseKey);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Checks domain, machine, version and expiry in that order and returns at the first
        /// failure. Version and expiry failures use fixed text without the product formatting that
        /// TryReadLicenseKeyFormat applies.
        /// </summary>
        internal static bool IsLicenseKeyValid(string licenseKey, LicensedProduct product, out string licenseMessage)
        {
            if (!IsDomainValid(licenseKey, product, out licenseMessage)) return false;

            if (!IsMachineValid(licenseKey, product, out licenseMessage)) return false;

            if (!IsVersionValid(licenseKey, product))
            {
                licenseMessage = "Error 0x08 while validating license key. You are using a license that cannot be applied in this version of the product. Please contact us at sales@vendor.example.";
                return false;
            }

            if (!IsExpiryValid(licenseKey, product))
            {
                licenseMessage = "Error 0x07 while validating license key. The license provided has expired. Please contact us at sales@vendor.example.";
                return false;
            }

            licenseMessage = null;
            return true;
        }

        internal static bool TryReadLicenseKeyFormat(string licenseKey, LicensedProduct product, out string licenseMessage)
        {
            return TryReadLicenseKeyFormat(licenseKey, product, out licenseMessage, out _);
        }

        /// <summary>
        /// JWT keys are judged only by signature verification. Other keys go through domain,
        /// machine, version and expiry checks, and formatExplained stays null for them.
        /// </summary>
        internal static bool TryReadLicenseKeyFormat(string licenseKey, LicensedProduct product, out string licenseMessage, out string formatExplained)
        {
            formatExplained = null;

            LicenseJwt key = new LicenseJwt(licenseKey, product);
            if (key.KeyType == LicenseKeyType.Jwt)
            {
                return TryVerifyJwt(key, product, out licenseMessage, out formatExplained);
            }

            LicenseKeyChecks checks = new LicenseKeyChecks(key);
            if (!checks.IsKeyDomainAllowed(product, out licenseMessage)) return false;

            if (!checks.IsKeyMachineAllowed(product, out licenseMessage)) return false;

            if (!checks.IsVersionAllowed())
            {
                string versionMessage = "Error 0x08 while validating license key. You are using a license that cannot be applied in this version of the product. Please contact us at sales@vendor.example.";
                licenseMessage = LicenseMessages.Format(product, versionMessage);
                return false;
            }

            if (!checks.IsWithinExpiry())
            {
                string expiryMessage = "Error 0x07 while validating license key. The license provided has expired. Please contact us at sales@vendor.example.";
                licenseMessage = LicenseMessages.Format(product, expiryMessage);
                return false;
            }

            licenseMessage = null;
            return true;
        }

        /// <summary>
        /// On failure, formatExplained gets the short code from GetVerificationMessages and
        /// licenseMessage gets the readable text; TryParseVerificationCode maps that code back to a
        /// status.
        /// </summary>
        private static bool TryVerifyJwt(LicenseJwt key, LicensedProduct product, out string licenseMessage, out string formatExplained)
        {
            if (!key.Verify(out LicenseVerificationStatus status, null))
            {
                (string, string) messages = GetVerificationMessages(status);
                licenseMessage = messages.Item2;
                formatExplained = messages.Item1;
                EvtaLiaware.Logger.Log(licenseMessage, ConsoleColor.DarkYellow);
                return false;
            }

            licenseMessage = null;
            formatExplained = null;
            return true;
        }

        /// <summary>
        /// Rejects empty and JWT keys. For other keys, the text before the first '~' names the
        /// product the format checks run against, so "Abc~..." is checked against a product named
        /// Abc.
        /// </summary>
        internal static bool IsClassicKeyValid(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey)) return false;

            if (LicenseKeyParser.GetKeyType(licenseKey) == LicenseKeyType.Jwt) return false;

            string productName = licenseKey.Split('~')[0];
            LicensedProduct product = new ProductFromKey(productName);
            return TryReadLicenseKeyFormat(licenseKey, product, out _);
        }

        /// <summary>
        /// On success a second LicenseJwt is built from the same key to read its info. On failure
        /// the result carries the message and code instead of info.
        /// </summary>
        internal static LicenseCheckResult ReadLicense(string licenseKey, LicensedProduct product, out string licenseMessage)
        {
            if (!TryReadLicenseKeyFormat(licenseKey, product, out licenseMessage, out string formatExplained))
            {
                return new LicenseCheckResult { IsLicensed = false, Message = licenseMessage, FormatExplained = formatExplained };
            }

            LicenseJwt key = new LicenseJwt(licenseKey, product);
            return new LicenseCheckResult { IsLicensed = true, Info = key.GetLicenseInfo() };
        }

        /// <summary>
        /// This helper and the three after it each build their own LicenseJwt and LicenseKeyChecks,
        /// so IsLicenseKeyValid parses the key once per check.
        /// </summary>
        internal static bool IsDomainValid(string licenseKey, LicensedProduct product, out string licenseMessage)
        {
            LicenseJwt key = new LicenseJwt(licenseKey, product);
            LicenseKeyChecks checks = new LicenseKeyChecks(key);
            if (!checks.IsDomainAllowed(product, out licenseMessage)) return false;

            licenseMessage = null;
            return true;
        }

        internal static bool IsMachineValid(string licenseKey, LicensedProduct product, out string licenseMessage)
        {
            LicenseJwt key = new LicenseJwt(licenseKey, product);
            LicenseKeyChecks checks = new LicenseKeyChecks(key);
            if (!checks.IsMachineAllowed(product, out licenseMessage)) return false;

            licenseMessage = null;
            return true;
        }

        internal static bool IsVersionValid(string licenseKey, LicensedProduct product)
        {
            LicenseJwt key = new LicenseJwt(licenseKey, product);
            LicenseKeyChecks checks = new LicenseKeyChecks(key);
            return checks.IsVersionAllowed(product.ProductId, product);
        }

        internal static bool IsExpiryValid(string licenseKey, LicensedProduct product)
        {
            LicenseJwt key = new LicenseJwt(licenseKey, product);
            LicenseKeyChecks checks = new LicenseKeyChecks(key);
            return checks.IsWithinExpiry(product.ProductId, product);
        }

        /// <summary>
        /// Both apply methods hand off to the same activation call.
        /// </summary>
        internal static void ApplyLicenseKey(string licenseKey, LicensedProduct product) => LicenseActivation.Apply(licenseKey, product);

        internal static void ApplyLicenseKeyForProduct(string licenseKey, LicensedProduct product) => LicenseActivation.Apply(licenseKey, product);

        private static bool IsKeyMissing(string licenseKey, LicensedProduct product, out string licenseMessage)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                licenseMessage = LicenseMessages.MissingKey(product);
                return true;
            }

            licenseMessage = null;
            return false;
        }

        /// <summary>
        /// Negated so that every step in the CheckLicense chain returns true on failure.
        /// </summary>
        private static bool IsKeyTypeUnsupported(LicensedProduct product, LicenseKeyType keyType, out string licenseMessage) =>
            !LicenseKeyValidator.IsKeyTypeSupported(product, keyType, out licenseMessage);

        /// <summary>
        /// A false validation result and a LicensingException both count as invalid. A generic
        /// message is built only when the validator left none.
        /// </summary>
        private static bool IsKeyInvalid(string licenseKey, LicensedProduct product, LicenseKeyType keyType, out string licenseMessage)
        {
            licenseMessage = null;
            try
            {
                if (!LicenseKeyValidator.Validate(licenseKey, product, keyType, out licenseMessage))
                {
                    if (string.IsNullOrEmpty(licenseMessage)) licenseMessage = getLicenseErrorMessage(product, "", keyType);
                    return true;
                }
            }
            catch (LicensingException e)
            {
                if (string.IsNullOrEmpty(licenseMessage)) licenseMessage = getLicenseErrorMessage(product, e.Message, keyType);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fails only when the key is a trial key and a production environment is detected;
        /// detection runs even for non-trial keys.
        /// </summary>
        private static bool IsTrialKeyInProduction(string licenseKey, out string licenseMessage)
        {
            bool isProduction = EnvironmentDetector.ProductionEnvironmentDetected();
            if (LicenseJwt.IsTrialKey(licenseKey) && isProduction)
            {
                licenseMessage = LicenseMessages.TrialKeyInProduction(isProduction);
                return true;
            }

            licenseMessage = null;
            return false;
        }

        private static bool IsKeyRevoked(string licenseKey, LicensedProduct product, out string licenseMessage)
        {
            if (RevokedLicenseKeys.IsRevoked(licenseKey, product, out licenseMessage)) return true;
            return false;
        }

        /// <summary>
        /// JWT keys go to IsJwtKeyInvalid. Classic keys must pass both the verifier and the
        /// signature check, and either failing marks them invalid.
        /// </summary>
        private static bool IsKeySignatureInvalid(string licenseKey, LicensedProduct product, LicenseKeyType keyType, out string licenseMessage)
        {
            licenseMessage = null;
            if (keyType == LicenseKeyType.Jwt) return IsJwtKeyInvalid(licenseKey, product, out licenseMessage);

            try
            {
                if (!ClassicKeyVerifier.Verify(licenseKey, product, out licenseMessage) || !KeySignature.IsValid(licenseKey, product))
                {
                    if (string.IsNullOrEmpty(licenseMessage)) licenseMessage = getLicenseErrorMessage(product, "", LicenseKeyType.Classic);
                    return true;
                }
            }
            catch (LicensingException e)
            {
                if (string.IsNullOrEmpty(licenseMessage)) licenseMessage = getLicenseErrorMessage(product, e.Message, LicenseKeyType.Classic);
                return true;
            }

            return false;
        }

        /// <summary>
        /// A key that verifies can still fail if it excludes this product. A LicensingException
        /// anywhere here returns true with a message built from the exception.
        /// </summary>
        internal static bool IsJwtKeyInvalid(string licenseKey, LicensedProduct product, out string licenseMessage)
        {
            bool isInvalid = false;
            licenseMessage = null;
            try
            {
                LicenseJwt key = new LicenseJwt(licenseKey, product);
                if (!key.Verify(out LicenseVerificationStatus status, null))
                {
                    isInvalid = true;
                    licenseMessage = GetVerificationFailureMessage(product, status);
                }
                else
                {
                    isInvalid = IsProductNotIncluded(key, product, out licenseMessage);
                }
            }
            catch (LicensingException e)
            {
                licenseMessage = getLicenseErrorMessage(product, e.Message, LicenseKeyType.Jwt);
                return true;
            }

            return isInvalid;
        }

        /// <summary>
        /// Returns (code, text). Every status other than Revoked, including None, maps to the
        /// verification-failed pair.
        /// </summary>
        internal static (string, string) GetVerificationMessages(LicenseVerificationStatus status)
        {
            if (status != LicenseVerificationStatus.Revoked)
            {
                return ("LicenseVerificationFailed", "The license key could not be verified.");
            }

            return ("LicenseRevoked", "The license key has been revoked.");
        }

        private static string GetVerificationMessage(LicenseVerificationStatus status) => GetVerificationMessages(status).Item2;

        /// <summary>
        /// Compares against the codes GetVerificationMessages produces. Any other string leaves
        /// status None and returns false.
        /// </summary>
        internal static bool TryParseVerificationCode(string code, out LicenseVerificationStatus status)
        {
            status = LicenseVerificationStatus.None;
            if (code == GetVerificationMessages(LicenseVerificationStatus.Revoked).Item1)
            {
                status = LicenseVerificationStatus.Revoked;
                return true;
            }

            if (code == GetVerificationMessages(LicenseVerificationStatus.Invalid).Item1)
            {
                status = LicenseVerificationStatus.Invalid;
                return true;
            }

            return false;
        }

        /// <summary>
        /// None gets the generic classic-key error, Revoked a built message naming revocation, and
        /// any other status a warning with the verification-failed text. The last two are also
        /// logged.
        /// </summary>
        internal static string GetVerificationFailureMessage(LicensedProduct product, LicenseVerificationStatus status)
        {
            if (status == LicenseVerificationStatus.None) return getLicenseErrorMessage(product, "", LicenseKeyType.Classic);

            if (status == LicenseVerificationStatus.Revoked)
            {
                string revokedMessage = GetVerificationMessage(status);
                EvtaLiaware.Logger.Log(revokedMessage, ConsoleColor.DarkYellow);
                string heading = "License key verification failed";
                return LicenseMessages.Build(product, LicenseKeyType.Jwt, heading + ": " + revokedMessage, "Please contact us at sales@vendor.example.");
            }

            string message = GetVerificationMessage(status);
            EvtaLiaware.Logger.Log(message, ConsoleColor.DarkYellow);
            return LicenseMessages.Warning(product, message);
        }

        /// <summary>
        /// Returns false at once when the key does not exclude the product. Bundle keys point to
        /// the upgrade URL and other keys to the licensing URL; both messages list the products the
        /// key covers.
        /// </summary>
        internal static bool IsProductNotIncluded(LicenseJwt key, LicensedProduct product, out string licenseMessage)
        {
            licenseMessage = null;
            if (!key.ExcludesProduct(product.ProductId)) return false;

            string message;
            if (key.IsBundle)
            {
                message = string.Concat(new string[]
                {
                    product.Name,
                    " is not included in the ",
                    key.Edition,
                    " license. ",
                    string.Format("Products covered by this license: {0}. ", key.Products),
                    "To use ",
                    product.Name,
                    " please upgrade your license at ",
                    product.UpgradeUrl,
                    "."
                });
            }
            else
            {
                message = string.Concat(new string[]
                {
                    product.Name,
                    " is not included in your ",
                    key.Edition,
                    " license. ",
                    string.Format("Products covered by this license: {0}. ", key.Products),
                    "Please purchase a license at ",
                    product.LicensingUrl,
                    "."
                });
            }

            licenseMessage = LicenseMessages.Build(product, LicenseKeyType.Jwt, message, null);
            EvtaLiaware.Logger.Log("The license key does not include this product.", ConsoleColor.DarkYellow);
            return true;
        }

        /// <summary>
        /// Turns the guard's exception into a failure whose message CheckLicense may match against
        /// developmentEnvironmentFailedMsg.
        /// </summary>
        private static bool IsDevelopmentEnvironmentRestricted(string licenseKey, LicensedProduct product, out string licenseMessage)
        {
            try
            {
                DevelopmentEnvironmentGuard.ThrowIfRestricted(licenseKey, product);
            }
            catch (LicensingException e)
            {
                licenseMessage = e.Message;
                return true;
            }

            licenseMessage = null;
            return false;
        }

        /// <summary>
        /// A blank detailsMessage gives an empty instructions line. Details equal to
        /// LicenseErrorMessage select the generic form; anything else is built for the given key
        /// type.
        /// </summary>
        static string getLicenseErrorMessage(LicensedProduct product, string detailsMessage = "", LicenseKeyType keyType = LicenseKeyType.Unspecified)
        {
            var instructionsMessage = string.IsNullOrWhiteSpace(detailsMessage) ?
                "" :
                $"Instructions: {detailsMessage}";
            if (detailsMessage == LicenseErrorMessage)
            {
                return LicenseMessages.Generic(product, instructionsMessage);
            }

            return LicenseMessages.Build(product, keyType, instructionsMessage, null);
        }
    }
}
