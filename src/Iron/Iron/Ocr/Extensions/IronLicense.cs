/*
 * Finds and validates license keys for a License object. EnsureValidLicense and IsValidLicense
 * take a key from the caller or from GetLicenseKeyForThisAssembly, which prefers LicenseKeyString,
 * then a per-vendor cache, then keys read from the assembly. Validation runs a validator and then
 * a confirmation step, retries with a PartnerLicense wrapper, and records success in a shared
 * static flag that later calls reuse. Setting LicenseKeyString clears that flag, so a key change
 * forces the next call to validate again. The remaining helpers each build a LicenseKeyData from
 * the key to check form, authenticity, dates, product and edition, or to read expiry and a
 * description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using EvtaLiaware.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal static class IronLicense
    {
        /// <summary>
        /// Per-vendor key cache filled by GetLicenseKeyForThisAssembly. An empty-string entry marks
        /// a vendor whose assembly lookup has already run without finding a key.
        /// </summary>
        readonly static Dictionary<string, string> _key;
        /// <summary>
        /// Holds the result of the last full validation. While it is true, IsValidLicense accepts
        /// any non-blank key without checking it again.
        /// </summary>
        static bool _isValidated;
        /// <summary>
        /// Explicit key. When it is non-blank after trimming, it overrides every other key source
        /// in GetLicenseKeyForThisAssembly.
        /// </summary>
        static string _licenseKeyString;
        static bool _skipLicenseCheck;

        /// <summary>
        /// When true, IsValidLicense returns false, EnsureValidLicense throws and
        /// IsLicenseValidationReached returns false, so setting it blocks use rather than skipping
        /// checks.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool _SkipLicenseCheck
        {
            get => _skipLicenseCheck;
            set => _skipLicenseCheck = value;
        }

        public static string LicenseKeyString
        {
            get => _licenseKeyString;
            set
            {
                // The flag is cleared before the new key is stored, so a cached success for the
                // old key never carries over. This also happens when GetLicenseKeyForThisAssembly
                // stores a key it found.
                _isValidated = false;
                _licenseKeyString = value;
            }
        }

        /// <summary>
        /// Validates if the given <see cref="License"/> given will allow use
        /// </summary>
        /// <param name="license"></param>
        public static bool IsValidLicense(License license)
        {
            // The reason is discarded. If no key is found the lookup returns null, and the call
            // then yields false.
            return IsValidLicense(license, GetLicenseKeyForThisAssembly(license.VendorName, license.IronAssembly), out _);
        }

        /// <summary>
        /// Validates if the given <see cref="License"/> given will allow use
        /// </summary>
        /// <param name="license"></param>
        /// <param name="licenseKey"></param>
        /// <param name="reason">An error string if there was an issue with the license</param>
        public static bool IsValidLicense(License license, string licenseKey, out string reason)
        {
            // This check comes before the blank-key and cached-success checks, so the skip flag
            // wins even over an earlier successful validation.
            if (_SkipLicenseCheck)
            {
                reason = Locale._1;
                return false;
            }

            reason = null;
            // A blank key fails with reason left null, and the cached flag is not touched.
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return false;
            }

            // The cached success short-circuits both the validator and the confirmation, whatever
            // key is passed.
            if (_isValidated)
            {
                return true;
            }

            bool result;
            try
            {
                result = LicenseKeyValidator.IsValidKey(licenseKey, license, out reason);
                if (!result)
                {
                    // When the validator fails without giving a reason, a default message is built
                    // from the key, vendor name and product name.
                    if (string.IsNullOrEmpty(reason))
                    {
                        reason = Locale._4 + licenseKey + Locale._5 + license.VendorName + Locale._6 + license.ProductName + Locale._7;
                    }
                }

                if (result)
                {
                    // Confirmation runs only after the validator passes. If confirmation fails, no
                    // new reason is set here.
                    result = LicenseKeyConfirmation.IsConfirmed(licenseKey, license);
                }

                if (!result)
                {
                    // Unless the upper-cased vendor name starts with Locale._3, the same key is
                    // retried against a PartnerLicense built from this license. The recursive call
                    // overwrites reason and sets the flag itself, and that result then stands.
                    if (!license.VendorName.ToUpperInvariant().StartsWith(Locale._3))
                    {
                        var partnerLicense = new PartnerLicense(license);
                        result = IsValidLicense(partnerLicense, licenseKey, out reason);
                    }
                }

                // The result is stored whether true or false, so a failure also clears an earlier
                // success.
                _isValidated = result;
            }
            catch (Exception e)
            {
                result = false;
                // A reason already set by the validator is kept. Otherwise the exception message
                // is folded into the default message.
                if (string.IsNullOrWhiteSpace(reason))
                {
                    reason = Locale._4 + licenseKey + Locale._5 + license.VendorName + Locale._8 + e.Message + Locale._11 + license.ProductName + Locale._7;
                }
            }

            return result;
        }

        internal static string GetLicenseKeyForThisAssembly(string vendorName, Assembly thisAssembly)
        {
            string key;
            // A null LicenseKeyString is treated as empty, so Trim cannot throw.
            var literalKey = LicenseKeyString ?? "";

            literalKey = literalKey.Trim();
            // A non-blank explicit key is returned at once. The per-vendor cache is neither read
            // nor updated on this path.
            if (!string.IsNullOrWhiteSpace(literalKey))
            {
                EvtaLiaware.Logger.Log(Locale._25, ConsoleColor.DarkYellow);
                return literalKey;
            }

            // A vendor seen before returns its cached entry. That entry is an empty string, not
            // null, if the earlier lookup found nothing, so the assembly is not searched again.
            if (_key.ContainsKey(vendorName))
            {
                return _key[vendorName];
            }
            else
            {
                // The placeholder goes in before the lookups, so the vendor counts as already
                // looked up even if both reads fail.
                _key.Add(vendorName, "");
            }

            // The vendor-specific key name, the vendor name plus Locale._2, is tried first. The
            // general name Locale._9 is tried second.
            var keyName = vendorName + Locale._2;
            key = GetKeyFromThisAssembly(keyName, thisAssembly);
            if (!string.IsNullOrWhiteSpace(key))
            {
                _key[vendorName] = key;
                // Storing the key in LicenseKeyString resets the validated flag. It also makes
                // later calls, for any vendor, return this key through the explicit-key path.
                LicenseKeyString = key;
                EvtaLiaware.Logger.Log(Locale._20, ConsoleColor.DarkYellow);
                return key;
            }

            keyName = Locale._9;
            key = GetKeyFromThisAssembly(keyName, thisAssembly);
            if (!string.IsNullOrWhiteSpace(key))
            {
                _key[vendorName] = key;
                LicenseKeyString = key;
                EvtaLiaware.Logger.Log(Locale._12, ConsoleColor.DarkYellow);
                return key;
            }

            // When neither name yields a key, the cache keeps the empty placeholder for this
            // vendor.
            return null;
        }

        public static bool IsLicenseValidationReached()
        {
            if (_SkipLicenseCheck)
            {
                return false;
            }

            // An attached debugger counts as reaching validation, before the domain name and
            // command line are examined.
            if (Debugger.IsAttached)
            {
                return true;
            }

            try
            {
                // Matches are tested against the domain friendly name (ends with Locale._13 or
                // contains Locale._14) and the command line (contains Locale._14). Any exception
                // while reading these leads to false.
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(Locale._13, StringComparison.InvariantCulture) ||
                    AppDomain.CurrentDomain.FriendlyName.Contains(Locale._14, StringComparison.InvariantCulture) ||
                    Environment.CommandLine.Contains(Locale._14, StringComparison.InvariantCulture))
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        public static string GetKeyFromThisAssembly(string keyName, Assembly thisAssembly)
        {
            string key = default;
            try
            {
                var reader = new LicenseKeyReader();
                // The loop body runs once because of the break. Three spellings of the name are
                // tried in turn: as given, lower-cased, and with dots replaced by underscores.
                while (true)
                {
                    key = reader.ReadKey(keyName, thisAssembly);
                    if (!string.IsNullOrWhiteSpace(key))
                    {
                        return key;
                    }

                    key = reader.ReadKey(keyName.ToLowerInvariant(), thisAssembly);
                    if (!string.IsNullOrWhiteSpace(key))
                    {
                        return key;
                    }

                    // The third read is returned as is, even when it is blank.
                    key = reader.ReadKey(keyName.Replace('.', '_'), thisAssembly);
                    break;
                }

                return key;
            }
            catch (Exception e)
            {
                // A failure in any read is logged and gives null rather than propagating.
                EvtaLiaware.Logger.Log(Locale._15, e, ConsoleColor.DarkRed);
            }

            return null;
        }

        public static void EnsureValidLicense(License license, string licenseKey = null)
        {
            if (_SkipLicenseCheck)
            {
                throw new LicensingException(license);
            }

            // The caller's key is used unless it is blank, in which case the assembly lookup
            // supplies it. That lookup may return null, which then fails as a blank key.
            string key = string.IsNullOrWhiteSpace(licenseKey)
                ? GetLicenseKeyForThisAssembly(license.VendorName, license.IronAssembly)
                : licenseKey;
            // Unlike IsValidLicense, a failure here throws a LicensingException that carries the
            // reason.
            if (!IsValidLicense(license, key, out string reason))
            {
                throw new LicensingException(license, reason);
            }
        }

        public static DateTime? GetLicenseKeyExpiry(string licenseKey)
        {
            DateTime? result;
            // A blank key has no expiry. A key that cannot be parsed also yields null, through the
            // catch below.
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                result = default(DateTime?);
                return result;
            }

            try
            {
                // No license is needed to read the expiry, so null is passed.
                var keyData = new LicenseKeyData(licenseKey, null);
                result = keyData.ExpiryDate;
            }
            catch
            {
                result = null;
            }

            return result;
        }

        internal static bool IsValidLicenseKey(string licenseKey, License license, out string reason)
        {
            // The checks run in a fixed order and stop at the first failure: well-formed,
            // authentic, date, build. Each helper parses the key again.
            if (!IsWellFormedLicenseKey(licenseKey, license, out reason))
            {
                return false;
            }

            if (!IsAuthenticLicenseKey(licenseKey, license, out reason))
            {
                return false;
            }

            // Both date checks use the license's BuildDate, one for coverage of that date and one
            // for build eligibility.
            if (!IsKeyValidOnDate(licenseKey, license.BuildDate))
            {
                reason = Locale._16;
                return false;
            }

            if (!IsKeyValidForBuild(licenseKey, license.BuildDate))
            {
                reason = Locale._17;
                return false;
            }

            reason = null;
            return true;
        }

        internal static bool IsValidLicenseKeyForProduct(string licenseKey, License license, out string reason)
        {
            // The checks run in order: product, edition, validity, support. The first two supply
            // their own reason, the last two use fixed Locale messages.
            var keyData = new LicenseKeyData(licenseKey, license);
            if (!keyData.IsForProduct(out reason))
            {
                return false;
            }

            if (!keyData.IsForEdition(out reason))
            {
                return false;
            }

            if (!keyData.IsWithinValidity())
            {
                reason = Locale._18;
                return false;
            }

            if (!keyData.IsWithinSupport())
            {
                reason = Locale._19;
                return false;
            }

            reason = null;
            return true;
        }

        internal static bool TryGetLicenseKeyDetails(string licenseKey, License license, out string details)
        {
            // On failure, details holds the failure reason instead of a description.
            if (!IsValidLicenseKeyForProduct(licenseKey, license, out details))
            {
                return false;
            }

            // The key is parsed a second time to produce the description.
            var keyData = new LicenseKeyData(licenseKey, license);
            details = keyData.Describe();
            return true;
        }

        internal static bool IsWellFormedLicenseKey(string licenseKey, License license, out string reason)
        {
            var keyData = new LicenseKeyData(licenseKey, license);
            if (!keyData.IsWellFormed(out reason))
            {
                return false;
            }

            reason = null;
            return true;
        }

        internal static bool IsAuthenticLicenseKey(string licenseKey, License license, out string reason)
        {
            var keyData = new LicenseKeyData(licenseKey, license);
            if (!keyData.IsAuthentic(out reason))
            {
                return false;
            }

            reason = null;
            return true;
        }

        internal static bool IsKeyValidOnDate(string licenseKey, DateTime date)
        {
            // Only the key's own dates matter here, so no license is attached.
            var keyData = new LicenseKeyData(licenseKey, null);
            return keyData.CoversDate(date);
        }

        internal static bool IsKeyValidForBuild(string licenseKey, DateTime date)
        {
            var keyData = new LicenseKeyData(licenseKey, null);
            return keyData.CoversBuildDate(date);
        }

        static IronLicense()
        {
            // The cache starts empty, and with no key, no cached validation and the skip flag off.
            _key = new Dictionary<string, string>();
            _isValidated = false;
            _licenseKeyString = null;
            _skipLicenseCheck = false;
        }
    }
}
