/*
 * Parses a license key string into its edition, feature list, expiration and identifiers, taking
 * one of two paths chosen by LicenseKeyVersionDetector. V3 keys are read by KeyData.TryParse and
 * checked against the product. Other keys are cleaned by RemoveValueInfo, split on one separator
 * character and read by position, counting back from the end. The constructor fills every instance
 * field once, and the edition and feature properties are derived from those fields. The static
 * helpers repeat the same two-path logic on a raw key string and return false, null or 0 when it
 * can't be read, where the constructor throws.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using EvtaLiaware;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    ///     Parses license keys and exposes their edition, features and expiration.
    /// </summary>
    internal class LicenseKeyParser
    {
        /// <summary>
        /// Index passed to NumberTable.Get to choose the console colour of every log message
        /// written by this class.
        /// </summary>
        public const int LEAD_VALUE = 12;

        /// <summary>
        /// Feature names are looked up once when the type is initialized. V3 keys use
        /// _secondaryFeatureV3 and other keys use _secondaryFeature, as chosen in
        /// GetSecondaryFeature, IsBasicKey and GetLicensedScope.
        /// </summary>
        private static readonly string _primaryFeature = StringTable.Get(49829);
        private static readonly string _primaryFeatureAlias = StringTable.Get(49872);
        private static readonly string _secondaryFeature = StringTable.Get(49894);
        private static readonly string _tertiaryFeature = StringTable.Get(49921);
        private static readonly string _secondaryFeatureV3 = StringTable.Get(49997);

        /// <summary>
        /// Edition names are matched by case-insensitive prefix. GetEditionName maps V3 editions
        /// onto these same strings, so the Is* properties work on both key versions.
        /// </summary>
        public static readonly string SubscriptionEdition = StringTable.Get(50031);
        public static readonly string StandardEdition = StringTable.Get(50129);
        public static readonly string TrialEdition = StringTable.Get(50133);

        /// <summary>
        /// Set only for V3 keys, and the constructor throws if such a key fails to parse. Instance
        /// validation depends on it, so non-V3 keys never validate.
        /// </summary>
        private readonly KeyData? _keyData;
        private readonly string _licenseKey;
        private readonly LicenseKeyVersion _licenseKeyVersion;
        private readonly ProductName _product;
        private readonly string _rawLicenseKey;
        private readonly string _referenceKey;
        /// <summary>
        /// For V3 keys, this field, the checksum and the deployment are left empty.
        /// </summary>
        private readonly string _keyIdentifier;
        private readonly string _checksum;
        private readonly string _deployment;
        private readonly string _edition;
        private readonly string _features;
        private readonly string _expirationText;
        private readonly DateTime _expires;

        public string LicenseKey => _licenseKey;

        public LicenseKeyVersion KeyVersion => _licenseKeyVersion;

        public ProductName Product => _product;

        public string RawLicenseKey => _rawLicenseKey;

        public string ReferenceKey => _referenceKey;

        public string KeyIdentifier => _keyIdentifier;

        public string Checksum => _checksum;

        public string Deployment => _deployment;

        public string Edition => _edition;

        public string Features => _features;

        public string ExpirationText => _expirationText;

        public DateTime Expires => _expires;

        public bool IsTrial => Edition.StartsWith(TrialEdition, StringComparison.InvariantCultureIgnoreCase);

        public bool IsSubscription => Edition.StartsWith(SubscriptionEdition, StringComparison.InvariantCultureIgnoreCase);

        public bool IsStandard => Edition.StartsWith(StandardEdition, StringComparison.InvariantCultureIgnoreCase);

        public bool HasPrimaryFeature => HasFeature(_primaryFeature);

        public bool HasPrimaryOrAliasFeature => HasFeature(_primaryFeature) || HasFeature(_primaryFeatureAlias);

        /// <summary>
        /// The feature name looked up depends on the key version, so the same property reads
        /// different names for V3 and older keys.
        /// </summary>
        public bool HasSecondaryFeature => HasFeature(GetSecondaryFeature(KeyVersion));

        public bool HasTertiaryFeature => HasFeature(_tertiaryFeature);

        /// <summary>
        /// Zero unless the edition is Subscription. Otherwise V3 keys take the count from KeyData,
        /// and older keys parse it from the feature text with a regex.
        /// </summary>
        public int FeatureCount => IsSubscription ? GetEnabledFeatures(_keyData, Features) : 0;

        public bool IsPaidWithoutPrimaryFeature => !HasPrimaryOrAliasFeature && !IsTrial;

        /// <summary>
        /// Counts the alias as the primary feature, while IsPaidWithoutPrimaryOrSecondaryFeature
        /// below checks the primary name alone.
        /// </summary>
        public bool IsPaidWithoutAnyPrimaryOrSecondaryFeature =>
            !HasPrimaryOrAliasFeature && !HasSecondaryFeature && !IsTrial;

        /// <summary>
        /// True for any edition that is neither trial nor subscription, including an edition text
        /// that matches none of the three names.
        /// </summary>
        public bool IsPrimaryOrStandard => HasPrimaryOrAliasFeature || (!IsTrial && !IsSubscription);

        public bool IsPaidWithoutPrimaryOrSecondaryFeature =>
            !IsTrial && !HasPrimaryFeature && !HasSecondaryFeature;

        /// <summary>
        ///     Initializes a new instance of the <see cref="LicenseKeyParser" /> class
        ///     with the supplied license key and product specification.
        /// </summary>
        /// <param name="licenseKey">The raw license key string to parse.</param>
        /// <param name="product">The expected product specification, or <see langword="null" />.</param>
        public LicenseKeyParser(string licenseKey, ProductName product)
        {
            // A null or empty key is logged and rejected with a LicensingException. Create turns
            // this into a null result.
            if (licenseKey == null || licenseKey == "")
            {
                var msgNull = StringTable.Get(53984);
                Logger.Log(msgNull, (ConsoleColor)NumberTable.Get(LEAD_VALUE));
                throw new LicensingException(msgNull);
            }

            _licenseKey = licenseKey;
            _product = product;
            // The detected version decides everything that follows: the V3 branch returns early,
            // and every other version goes through positional parsing.
            _licenseKeyVersion = LicenseKeyVersionDetector.Detect(licenseKey);

            if (KeyVersion == LicenseKeyVersion.V3)
            {
                // GetKeyData throws when the key doesn't parse or belongs to another product, so
                // the fields below can rely on _keyData being non-null.
                _keyData = GetKeyData(licenseKey, product);

                _rawLicenseKey = _keyData.RawLicenseKey;
                // Joins the parsed reference key and its raw form with a fixed separator string
                // into one value.
                _referenceKey = _keyData.ReferenceKey + StringTable.Get(54078) + _keyData.RawReferenceKey;
                _features = _keyData.Features;
                _expirationText = _keyData.ExpirationText;
                _expires = _keyData.Expires;
                _edition = GetEditionName(_keyData.Edition);
                _keyIdentifier = string.Empty;
                _checksum = string.Empty;
                _deployment = string.Empty;
                return;
            }

            // PrepareLicenseKey throws unless the cleaned key has the expected prefix and at least
            // NumberTable.Get(33) fields, which guards the indexing below.
            var preparedKey = PrepareLicenseKey(licenseKey, product);
            var data = preparedKey.Split((char)NumberTable.Get(23));

            // The first three fields are read from the front and the last four from the end, so a
            // key with extra fields keeps them in the middle, where the checksum is built.
            _rawLicenseKey = data[0];
            _referenceKey = data[1];
            _keyIdentifier = data[2];
            // Takes the fields from index 3 onward, at most data.Length minus NumberTable.Get(27)
            // of them, joins them with a separator, then reverses the characters of the whole
            // joined string.
            _checksum = new string(string.Join(StringTable.Get(54076),
                    data.Skip(3).Take(data.Length - NumberTable.Get(27)))
                .Reverse().ToArray());
            _deployment = data[data.Length - 4];
            _edition = data[data.Length - 3];
            _features = data[data.Length - 2];
            _expirationText = data[data.Length - 1];
            // A bad date text throws a LicensingException here, so an unreadable expiration fails
            // the whole construction.
            _expires = ParseDateTimeFromServerTime(ExpirationText);
        }

        /// <summary>
        ///     Attempts to create a <see cref="LicenseKeyParser" /> instance.
        ///     Returns <see langword="null" /> if parsing throws an exception.
        /// </summary>
        /// <param name="licenseKey">The raw license key string to parse.</param>
        /// <param name="product">The expected product specification.</param>
        /// <returns>A <see cref="LicenseKeyParser" /> instance, or <see langword="null" /> on failure.</returns>
        public static LicenseKeyParser? Create(string licenseKey, ProductName product)
        {
            try
            {
                // Any exception from the constructor is logged with its message and turned into a
                // null result: an empty key, a parse failure, a product mismatch, an unknown
                // edition or a bad date.
                return new LicenseKeyParser(licenseKey, product);
            }
            catch (Exception ex)
            {
                Logger.Log(StringTable.Get(54174) + ex.Message + StringTable.Get(53268),
                    (ConsoleColor)NumberTable.Get(LEAD_VALUE));
            }

            return null;
        }

        /// <summary>
        ///     Validates this license key instance.
        /// </summary>
        /// <param name="isEndUserLicense">Optional EULA version to validate against. Defaults to <see cref="VersionTag.DefaultEulaVersion"/>.</param>
        /// <returns><see langword="true" /> if the key is valid; otherwise, <see langword="false" />.</returns>
        public bool Validate(VersionTag? isEndUserLicense = null)
        {
            return Validate(out _, isEndUserLicense);
        }

        /// <summary>
        ///     Validates this license key instance and outputs the validation result.
        /// </summary>
        /// <param name="result">When this method returns, contains the validation result.</param>
        /// <param name="isEndUserLicense">Optional EULA version to validate against. Defaults to <see cref="VersionTag.DefaultEulaVersion"/>.</param>
        /// <returns><see langword="true" /> if the key is valid; otherwise, <see langword="false" />.</returns>
        internal bool Validate(out ValidationResult result, VersionTag? isEndUserLicense = null)
        {
            // result stays at its default when there is no KeyData, so callers get false with an
            // empty result for every non-V3 key.
            result = default;
            if (_keyData != null)
            {
                // A null EULA version falls back to VersionTag.DefaultEulaVersion before KeyData
                // checks the key.
                return _keyData.Validate(isEndUserLicense ?? VersionTag.DefaultEulaVersion, out result);
            }

            return false;
        }

        /// <summary>
        ///     Computes a shortened SHA256 hash of the given license key's data.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <param name="hash">When this method returns, contains the hash or an empty string.</param>
        /// <returns><see langword="true" /> if a hash was computed; otherwise, <see langword="false" />.</returns>
        public static bool TryGetKeyHash(string licenseKey, out string hash)
        {
            hash = string.Empty;
            // TryGetKeyData returns true for a V3 key even when parsing fails, so the null check
            // is what rejects unparsable keys.
            if (!TryGetKeyData(licenseKey, out var keyData) || keyData == null)
            {
                return false;
            }

            using (var sha256 = SHA256.Create())
            {
                // Hashes the bytes of the parsed key data rather than the key text, writes the
                // hash as hex and keeps the first NumberTable.Get(36) characters, so equal key
                // data always gives the same short hash.
                hash = HexConverter.ToHex(sha256.ComputeHash(keyData.GetBytes()))
                    .Substring(0, NumberTable.Get(36));
                return true;
            }
        }

        /// <summary>
        ///     Validates the given license key with the specified EULA version.
        /// </summary>
        /// <param name="licenseKey">The raw license key string to validate.</param>
        /// <param name="isEndUserLicense">Optional EULA version to validate against.</param>
        /// <returns><see langword="true" /> if the license key is valid; otherwise, <see langword="false" />.</returns>
        public static bool Validate(string licenseKey, VersionTag? isEndUserLicense = null)
        {
            if (TryGetKeyData(licenseKey, out var keyData) && keyData != null)
            {
                // Unlike the instance overload, this calls IsValid and returns no
                // ValidationResult.
                return keyData.IsValid(isEndUserLicense ?? VersionTag.DefaultEulaVersion);
            }

            return false;
        }

        /// <summary>
        ///     Parses the license key data and checks it against the product.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <param name="product">The licensed product.</param>
        /// <returns><see cref="KeyData" />.</returns>
        private static KeyData GetKeyData(string licenseKey, ProductName? product)
        {
            // On a parse failure, a short message is logged, and the thrown exception carries a
            // longer message that includes the product value and the full key text.
            if (!KeyData.TryParse(licenseKey, out var keyData))
            {
                var message = StringTable.Get(53288);
                Logger.Log(message, (ConsoleColor)NumberTable.Get(LEAD_VALUE));
                var messageString = string.Concat(
                    StringTable.Get(53358),
                    product != null ? product.Value : null,
                    StringTable.Get(53384),
                    licenseKey,
                    StringTable.Get(53463));
                throw new LicensingException(messageString);
            }

            // The product check runs only when a product is given. A key for another product is
            // rejected even if it parsed.
            if (product != null && !keyData.IsForProduct(product.Value))
            {
                var message = StringTable.Get(53688);
                Logger.Log(message, (ConsoleColor)NumberTable.Get(LEAD_VALUE));
                throw new LicensingException(message);
            }

            return keyData;
        }

        private static bool TryGetKeyData(string licenseKey, out KeyData? keyData)
        {
            keyData = null;
            // Returns false only for non-V3 keys, which sends callers to positional parsing. A V3
            // key that fails TryParse returns true with a null keyData, so callers never fall back
            // to positional parsing for it.
            if (LicenseKeyVersionDetector.Detect(licenseKey) != LicenseKeyVersion.V3)
            {
                return false;
            }

            KeyData.TryParse(licenseKey, out keyData);
            return true;
        }

        private static string GetEditionName(LicenseEdition edition)
        {
            switch (edition)
            {
                case LicenseEdition.Standard:
                    return StandardEdition;
                case LicenseEdition.Subscription:
                    return SubscriptionEdition;
                case LicenseEdition.Trial:
                    return TrialEdition;
                default:
                    // Any other edition value throws, and the exception propagates out of the
                    // constructor.
                    throw new ArgumentOutOfRangeException(StringTable.Get(53697));
            }
        }

        /// <summary>
        ///     Gets a value indicating whether the license key is a subscription license.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <returns>True when it's a subscription license key.</returns>
        public static bool IsSubscriptionKey(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            // Once the key is known to be V3, the answer comes only from KeyData, and null KeyData
            // means false.
            if (TryGetKeyData(licenseKey, out var keyData))
            {
                if (keyData == null)
                {
                    return false;
                }

                return keyData.Edition == LicenseEdition.Subscription;
            }

            // The positional fallback strips value info, splits, and requires at least
            // NumberTable.Get(33) fields before reading the edition third from the end. Unlike
            // PrepareLicenseKey, it makes no prefix check.
            licenseKey = RemoveValueInfo(licenseKey);
            var data = licenseKey.Split((char)NumberTable.Get(23));
            if (data.Length < NumberTable.Get(33))
            {
                return false;
            }

            var edition = data[data.Length - 3];
            return edition.StartsWith(SubscriptionEdition,
                StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        ///     Gets a value indicating whether the license key carries the primary feature or its alias.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <returns>True when the primary feature is present.</returns>
        public static bool KeyHasPrimaryFeature(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            if (TryGetKeyData(licenseKey, out var keyData))
            {
                if (keyData != null)
                {
                    // V3 feature lists are matched entry by entry through ContainsFeature. The
                    // older path below uses StringExtensions.Contains on the raw feature field
                    // instead.
                    return ContainsFeature(keyData.Features, _primaryFeature) ||
                           ContainsFeature(keyData.Features, _primaryFeatureAlias);
                }

                return false;
            }

            licenseKey = RemoveValueInfo(licenseKey);
            var data = licenseKey.Split((char)NumberTable.Get(23));
            if (data.Length < NumberTable.Get(33))
            {
                return false;
            }

            var features = data[data.Length - 2];
            return StringExtensions.Contains(features, _primaryFeature, StringComparison.InvariantCultureIgnoreCase) ||
                   StringExtensions.Contains(features, _primaryFeatureAlias, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        ///     Gets a value indicating whether the license key is a paid key without the primary,
        ///     secondary or tertiary feature.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <returns>True when it's a basic license key.</returns>
        public static bool IsBasicKey(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            if (TryGetKeyData(licenseKey, out var keyData))
            {
                // A key counts as basic only when none of the three features is present and the
                // edition is not Trial. V3 keys test _secondaryFeatureV3 here, while older keys
                // test _secondaryFeature.
                if (keyData != null &&
                    !ContainsFeature(keyData.Features, _primaryFeature) &&
                    !ContainsFeature(keyData.Features, _secondaryFeatureV3) &&
                    !ContainsFeature(keyData.Features, _tertiaryFeature))
                {
                    return keyData.Edition != LicenseEdition.Trial;
                }

                return false;
            }

            licenseKey = RemoveValueInfo(licenseKey);
            var data = licenseKey.Split((char)NumberTable.Get(23));
            if (data.Length < NumberTable.Get(33))
            {
                return false;
            }

            var edition = data[data.Length - 3];
            var features = data[data.Length - 2];
            if (!StringExtensions.Contains(features, _primaryFeature, StringComparison.InvariantCultureIgnoreCase) &&
                !StringExtensions.Contains(features, _secondaryFeature, StringComparison.InvariantCultureIgnoreCase) &&
                !StringExtensions.Contains(features, _tertiaryFeature, StringComparison.InvariantCultureIgnoreCase))
            {
                return !edition.StartsWith(TrialEdition, StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        /// <summary>
        ///     Gets a value indicating whether the license key is a trial key without the tertiary feature.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <returns>True when it's such a trial license key.</returns>
        public static bool IsLimitedTrialKey(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            if (TryGetKeyData(licenseKey, out var keyData))
            {
                // True only for a trial key that lacks the tertiary feature. Every other edition
                // returns false.
                if (keyData != null && keyData.Edition == LicenseEdition.Trial)
                {
                    return !ContainsFeature(keyData.Features, _tertiaryFeature);
                }

                return false;
            }

            licenseKey = RemoveValueInfo(licenseKey);
            var data = licenseKey.Split((char)NumberTable.Get(23));
            if (data.Length < NumberTable.Get(33))
            {
                return false;
            }

            var edition = data[data.Length - 3];
            var features = data[data.Length - 2];
            if (edition.StartsWith(TrialEdition, StringComparison.InvariantCultureIgnoreCase))
            {
                return !StringExtensions.Contains(features, _tertiaryFeature, StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        /// <summary>
        ///     Gets the license scope of the license key.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <returns>The scope name, or <c>null</c> if it can't be determined.</returns>
        public static string? GetLicensedScope(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return null;
            }

            if (TryGetKeyData(licenseKey, out var keyData))
            {
                if (keyData != null)
                {
                    // V3 keys get their tier name from GetLicenseTierName, which uses its own set
                    // of result strings.
                    return GetLicenseTierName(keyData);
                }

                return null;
            }

            licenseKey = RemoveValueInfo(licenseKey);
            var parts = licenseKey.Split((char)NumberTable.Get(23));
            if (parts.Length < NumberTable.Get(33))
            {
                return null;
            }

            var edition = parts[parts.Length - 3];
            var features = parts[parts.Length - 2];
            // Trial is checked first, then Subscription, then Standard. Within Standard, the
            // primary feature wins over the secondary one. An edition matching none of these
            // returns null.
            if (edition.StartsWith(TrialEdition, StringComparison.InvariantCultureIgnoreCase))
            {
                if (!StringExtensions.Contains(features, _tertiaryFeature, StringComparison.InvariantCultureIgnoreCase))
                {
                    return StringTable.Get(52766);
                }

                return StringTable.Get(52806);
            }

            if (edition.StartsWith(SubscriptionEdition, StringComparison.InvariantCultureIgnoreCase))
            {
                return StringTable.Get(52862);
            }

            if (edition.StartsWith(StandardEdition, StringComparison.InvariantCultureIgnoreCase))
            {
                if (StringExtensions.Contains(features, _primaryFeature, StringComparison.InvariantCultureIgnoreCase))
                {
                    return StringTable.Get(51092);
                }

                if (StringExtensions.Contains(features, _secondaryFeature, StringComparison.InvariantCultureIgnoreCase))
                {
                    return StringTable.Get(51108);
                }

                return StringTable.Get(51194);
            }

            return null;
        }

        /// <summary>
        ///     Gets a value indicating whether the license key carries the tertiary feature.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <returns>True when the tertiary feature is present.</returns>
        public static bool KeyHasTertiaryFeature(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            if (TryGetKeyData(licenseKey, out var keyData))
            {
                if (keyData != null)
                {
                    return ContainsFeature(keyData.Features, _tertiaryFeature);
                }

                return false;
            }

            licenseKey = RemoveValueInfo(licenseKey);
            var data = licenseKey.Split((char)NumberTable.Get(23));
            if (data.Length < NumberTable.Get(33))
            {
                return false;
            }

            var features = data[data.Length - 2];
            return StringExtensions.Contains(features, _tertiaryFeature, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        ///     Gets the number of enabled features of the license key.
        /// </summary>
        /// <param name="licenseKey">The license key value</param>
        /// <returns>The enabled feature count, or <c>0</c> when unavailable.</returns>
        public static int EnabledFeatures(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return 0;
            }

            if (TryGetKeyData(licenseKey, out var keyData))
            {
                // For an unparsable V3 key both arguments are null, so the count is 0.
                return GetEnabledFeatures(keyData, keyData?.Features);
            }

            licenseKey = RemoveValueInfo(licenseKey);
            var data = licenseKey.Split((char)NumberTable.Get(23));
            if (data.Length < NumberTable.Get(33))
            {
                return 0;
            }

            var rawEnabledFeatures = data[data.Length - 2];
            // The count is read from the feature field, second from the end, through the same
            // regex that FeatureCount uses.
            return ParseEnabledFeaturesFromString(rawEnabledFeatures);
        }

        /// <summary>
        /// When KeyData is present, its EnabledFeatures value wins and the features text is
        /// ignored. A missing value gives 0. The text is parsed only when there is no KeyData.
        /// </summary>
        private static int GetEnabledFeatures(KeyData? keyData, string? features)
        {
            if (keyData == null)
            {
                if (features != null)
                {
                    return ParseEnabledFeaturesFromString(features);
                }

                return 0;
            }

            return keyData.EnabledFeatures.GetValueOrDefault();
        }

        /// <summary>
        ///     Gets the expiration date from the license key.
        /// </summary>
        /// <param name="licenseKey">The license key value</param>
        /// <returns>Expiration date, or <c>null</c> when unavailable.</returns>
        public static DateTime? ExpirationDate(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return null;
            }

            if (TryGetKeyData(licenseKey, out var keyData))
            {
                // An unparsable V3 key gives null.
                return keyData?.Expires;
            }

            licenseKey = RemoveValueInfo(licenseKey);
            var data = licenseKey.Split((char)NumberTable.Get(23));
            if (data.Length < NumberTable.Get(33))
            {
                return null;
            }

            var raw = data[data.Length - 1];
            // Unlike the other static helpers, this can throw a LicensingException when the date
            // field doesn't match the expected format.
            return ParseDateTimeFromServerTime(raw);
        }

        /// <summary>
        ///     Indicates whether the given server time is on or after this license's expiration date.
        ///     Trial keys compare against the current UTC date instead.
        /// </summary>
        /// <param name="serverTime">Remote server time to compare.</param>
        /// <returns><c>true</c> if on or after the expiration date; otherwise <c>false</c>.</returns>
        internal bool KeyOnOrAfterExpiration(DateTime serverTime)
        {
            // Always false for non-V3 keys and for subscription keys, whatever the time passed in.
            if (KeyVersion != LicenseKeyVersion.V3 || IsSubscription)
            {
                return false;
            }

            // Trial keys ignore serverTime and use today's UTC date. Only dates are compared, so a
            // key expiring on the same date as the compared day counts as expired.
            var adjustedServerTime = IsTrial ? DateTime.UtcNow.Date : serverTime.Date;
            return adjustedServerTime >= Expires.Date;
        }

        private static string GetLicenseTierName(KeyData keyData)
        {
            if (keyData.Edition == LicenseEdition.Trial)
            {
                if (!ContainsFeature(keyData.Features, _tertiaryFeature))
                {
                    return StringTable.Get(51170);
                }

                return StringTable.Get(50221);
            }

            if (keyData.Edition == LicenseEdition.Subscription)
            {
                return StringTable.Get(50267);
            }

            // The primary feature is checked before the secondary one. The secondary check is
            // inverted: its absence returns one name, its presence another.
            if (ContainsFeature(keyData.Features, _primaryFeature))
            {
                return StringTable.Get(50260);
            }

            if (!ContainsFeature(keyData.Features, _secondaryFeatureV3))
            {
                return StringTable.Get(50243);
            }

            return StringTable.Get(50297);
        }

        private static string GetSecondaryFeature(LicenseKeyVersion version)
        {
            if (version != LicenseKeyVersion.V3)
            {
                return _secondaryFeature;
            }

            return _secondaryFeatureV3;
        }

        /// <summary>
        /// Older keys use StringExtensions.Contains on the whole feature text. V3 keys use the
        /// entry-wise ContainsFeature match.
        /// </summary>
        private bool HasFeature(string feature)
        {
            if (KeyVersion != LicenseKeyVersion.V3)
            {
                return StringExtensions.Contains(Features, feature, StringComparison.InvariantCultureIgnoreCase);
            }

            return ContainsFeature(Features, feature);
        }

        private static bool ContainsFeature(string? features, string feature)
        {
            if (features != null)
            {
                // Wraps both the list and the sought name in the same delimiter string, so only a
                // whole entry matches, ignoring case. With delimiter s, the list A s BC becomes s
                // A s BC s, which contains s BC s but not s B s. The entries must be separated by
                // that same delimiter.
                return string.Concat(StringTable.Get(50294), features, StringTable.Get(50294))
                    .IndexOf(string.Concat(StringTable.Get(50294), feature, StringTable.Get(50294)),
                        StringComparison.InvariantCultureIgnoreCase) >= 0;
            }

            return false;
        }

        private static int ParseEnabledFeaturesFromString(string rawEnabledFeatures)
        {
            var pattern = StringTable.Get(50324);
            // The pattern and options come from the tables. Group 1 is parsed with
            // NumberStyles.None, which accepts digits only, so a sign, whitespace, a failed match
            // or an overflowing value all give 0.
            var match = Regex.Match(rawEnabledFeatures, pattern, (RegexOptions)NumberTable.Get(73));
            if (!match.Success ||
                !int.TryParse(match.Groups[1].Value, NumberStyles.None, CultureInfo.InvariantCulture, out var count))
            {
                return 0;
            }

            return count;
        }

        private string PrepareLicenseKey(string licenseKey, ProductName? product)
        {
            var originalKey = licenseKey;
            // Cleans the key first, and the cleaned form is what the constructor splits. The
            // prefix is the product value, upper-cased, trimmed and with one substring replaced.
            // Without a product, it is the key's own first field, upper-cased and trimmed.
            licenseKey = RemoveValueInfo(licenseKey);
            var prefix = product != null
                ? product.Value.ToUpperInvariant().Trim().Replace(StringTable.Get(50417), StringTable.Get(50413))
                : licenseKey.Split((char)NumberTable.Get(23)).First().ToUpperInvariant().Trim();

            // The key is also accepted when it starts with a second fixed string instead of the
            // prefix. Otherwise the mismatch is logged and thrown.
            if (!licenseKey.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase) &&
                !licenseKey.StartsWith(StringTable.Get(50403), StringComparison.InvariantCultureIgnoreCase))
            {
                var message = StringTable.Get(50449);
                Logger.Log(message, (ConsoleColor)NumberTable.Get(LEAD_VALUE));
                throw new LicensingException(message);
            }

            // Too few fields are rejected here. The thrown message includes the product and the
            // key as it was before cleaning.
            if (licenseKey.Split((char)NumberTable.Get(23)).Count() < NumberTable.Get(33))
            {
                Logger.Log(StringTable.Get(50473), (ConsoleColor)NumberTable.Get(LEAD_VALUE));
                var messageString = string.Concat(
                    StringTable.Get(50497),
                    product != null ? product.Value : null,
                    StringTable.Get(50578),
                    originalKey,
                    StringTable.Get(50603));
                throw new LicensingException(messageString);
            }

            return licenseKey;
        }

        private static string RemoveValueInfo(string licenseKey)
        {
            // A regex removal followed by a plain replacement, both taken from the table. Every
            // positional path runs this before splitting.
            var result = Regex.Replace(licenseKey, StringTable.Get(49781), "");
            result = StringExtensions.Replace(result, StringTable.Get(49769), StringTable.Get(49775));
            return result;
        }

        private static string GetDatePart(string text)
        {
            // Keeps the last three parts in their original order and rejoins them: parts a, b, c,
            // d, e become c, d, e joined by the separator. Text with fewer than three parts keeps
            // all of them.
            var parts = text.Split((char)NumberTable.Get(18));
            return string.Join(StringTable.Get(49773), parts.Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime ParseDateTimeFromServerTime(string serverTime)
        {
            try
            {
                var datePart = GetDatePart(serverTime);
                // The date is parsed exactly against a fixed format with the invariant culture.
                // Any failure is logged and rethrown as a LicensingException that carries the
                // original message and input text.
                var date = DateTime.ParseExact(datePart, StringTable.Get(49763), CultureInfo.InvariantCulture);
                return date;
            }
            catch (Exception ex)
            {
                var message = string.Concat(
                    StringTable.Get(49823),
                    ex.Message,
                    StringTable.Get(49801),
                    serverTime,
                    StringTable.Get(49830));
                Logger.Log(message, (ConsoleColor)NumberTable.Get(LEAD_VALUE));
                throw new LicensingException(message);
            }
        }
    }
}
