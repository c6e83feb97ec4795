using EvtaLiaware.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Main license object handling <see cref="LicensingException"/>.
    /// </summary>
    internal static partial class LicenseManager
    {
        /// <summary>
        /// Keyed by string in both directions; nothing in this class reads or writes it, so any use
        /// elsewhere must take its own lock, as a plain Dictionary is not thread-safe.
        /// </summary>
        private static readonly Dictionary<string, string> ProductKeyCache = new Dictionary<string, string>();
        /// <summary>
        /// Set after a full pass of IsValidLicense and reset whenever LicenseKey changes, so a new
        /// key is always checked again.
        /// </summary>
        private static bool isValidated;
        private static readonly object SyncRoot = new object();
        private static string licenseKey;
        /// <summary>
        /// When set, every check below short-circuits before any key, file or network lookup.
        /// </summary>
        private static bool forceUnlicensed;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool ForceUnlicensed
        {
            get
            {
                return forceUnlicensed;
            }
            set
            {
                forceUnlicensed = value;
            }
        }

        /// <summary>
        /// The license key shared by all products.
        /// </summary>
        public static string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                // Assigning the same key again keeps the cached validation result, so repeated
                // setting costs no new checks.
                if (licenseKey != value)
                {
                    // The flag is reset before the key is stored, so a reader never sees the new
                    // key paired with the old key's result.
                    isValidated = ConstantTable.GetInt(0) != 0;
                    licenseKey = value;
                }
            }
        }

        /// <summary>
        ///     Check for valid and active license for a given product object.
        /// </summary>
        public static bool IsLicensed(LicensedProduct product)
        {
            // This is tested outside the lock, so it wins over any cached validation.
            if (ForceUnlicensed)
            {
                return ConstantTable.GetInt(0) != 0;
            }
            // Only the read of the cached flag is locked; the full validation below runs unlocked
            // and can run on several threads at once.
            lock (SyncRoot)
            {
                if (isValidated)
                {
                    return ConstantTable.GetInt(1) != 0;
                }
            }
            string message;
            // The out message is dropped here; callers that need the reason should use
            // ValidateLicense or IsValidLicense.
            return IsValidLicense(product, GetLicenseKey(product), out message);
        }

        /// <summary>
        ///     Check for valid and active license for a given product object.
        /// </summary>
        /// <param name="message">The exception message when the current license is not valid.</param>
        public static bool IsValidLicense(LicensedProduct product, string key, out string message)
        {
            if (ForceUnlicensed)
            {
                message = StringTable.Get(4518);
                return ConstantTable.GetInt(0) != 0;
            }
            // Order matters: the cheap empty-key test runs first, and each later check runs only
            // if all earlier ones passed. Each check writes message, so the caller gets the reason
            // from the first check that fails. Moving the online or API checks changes which
            // network calls run for a bad key.
            if (IsKeyMissing(key, product, out message)
                || HasApiIssues(product, out message)
                || FailsOnlineValidation(key, product, out message)
                || IsDevelopmentKeyOutsideDevelopment(key, out message)
                || FailsSecondaryLibraryCheck(key, product, out message)
                || FailsLicensesFileCheck(key, product, out message)
                || FailsLocalFileCheck(key, product, out message))
            {
                return ConstantTable.GetInt(0) != 0;
            }
            // Written without SyncRoot, unlike the read in IsLicensed.
            isValidated = ConstantTable.GetInt(1) != 0;
            return ConstantTable.GetInt(1) != 0;
        }

        /// <summary>
        /// Finds a Registry value based off license name ending
        /// </summary>
        public static string GetRegistryLicense(string name, Assembly assembly)
        {
            // Any exception from the registry reader is logged and turns into a null result rather
            // than reaching the caller.
            try
            {
                RegistryLicenseReader reader = new RegistryLicenseReader();
                string value = reader.Read(name, assembly);
                // Up to three lookups are made: the name as given, its lower-case form, then the
                // name with one character swapped for another. The first non-blank value wins,
                // while the third result is returned even if blank.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
                value = reader.Read(name.ToLowerInvariant(), assembly);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
                return reader.Read(name.Replace((char)ConstantTable.GetInt(15), (char)ConstantTable.GetInt(1092)), assembly);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log(StringTable.Get(4602), ex, (ConsoleColor)ConstantTable.GetInt(9));
            }
            return null;
        }

        /// <summary>
        ///     Check if the current code executed is activating a development server environment.
        /// </summary>
        [Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
        public static bool IsDevelopmentServer()
        {
            return DevelopmentEnvironmentDetected();
        }

        /// <summary>
        ///     Check whether the current code executed is activating a development server environment.
        /// </summary>
        public static bool DevelopmentEnvironmentDetected()
        {
            // While ForceUnlicensed is set, the environment is never probed.
            if (!ForceUnlicensed)
            {
                return DevelopmentServer.IsDetected();
            }
            return ConstantTable.GetInt(0) != 0;
        }

        /// <summary>
        ///     Check for valid and active license for a given product object.
        ///     If the license is not valid, a <see cref="LicensingException" /> will be thrown.
        /// </summary>
        /// <param name="product">The product object for license checks.</param>
        /// <param name="key">The license key; when empty the stored key of the product is used.</param>
        public static void ValidateLicense(LicensedProduct product, string key = null)
        {
            if (ForceUnlicensed)
            {
                // Thrown with the product only, so no key lookup or message building happens in
                // this case.
                throw new LicensingException(product);
            }
            // A blank or whitespace key falls back to the product's stored key, so passing ""
            // behaves like passing null.
            string licenseKeyToCheck = string.IsNullOrWhiteSpace(key) ? GetLicenseKey(product) : key;
            string message;
            if (!IsValidLicense(product, licenseKeyToCheck, out message))
            {
                // A null message becomes an empty string so the exception is always built with a
                // text.
                throw new LicensingException(message ?? "");
            }
        }

        /// <summary>
        /// Reads the date held by a license key.
        /// </summary>
        /// <param name="key">License Key</param>
        /// <returns>Null when the key is empty or can't be read.</returns>
        public static DateTime? GetLicenseDate(string key)
        {
            // Blank input and any exception from the reader both give null, so null does not tell
            // the two cases apart.
            if (string.IsNullOrWhiteSpace(key))
            {
                return default(DateTime?);
            }
            try
            {
                return LicenseKeyInfo.ReadDate(key);
            }
            catch
            {
                return default(DateTime?);
            }
        }

        /// <summary>
        /// Returns the id of a license key, or null when it can't be read.
        /// </summary>
        public static string GetLicenseId(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                return null;
            }
            try
            {
                // Every exception type is swallowed here, not just format errors.
                return LicenseKeyInfo.ReadId(key);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Do the major validations of a license key.
        /// </summary>
        internal static bool ValidateKey(string key, LicensedProduct product, out string message)
        {
            // Steps run from cheapest to strictest: format, activation, commercial use, expiry.
            // The message comes from the first step that fails, and it is null only when all pass.
            if (!ValidateKeyFormat(key, product, out message))
            {
                return ConstantTable.GetInt(0) != 0;
            }
            if (!ValidateKeyActivation(key, product, out message))
            {
                return ConstantTable.GetInt(0) != 0;
            }
            if (!IsCommercialUse(key, product))
            {
                message = StringTable.Get(4759);
                return ConstantTable.GetInt(0) != 0;
            }
            if (!IsNotExpired(key, product))
            {
                message = StringTable.Get(4809);
                return ConstantTable.GetInt(0) != 0;
            }
            message = null;
            return ConstantTable.GetInt(1) != 0;
        }

        /// <summary>
        /// Do a simple validation to verify if a license key is valid or not.
        /// </summary>
        internal static bool IsKeyValid(string key)
        {
            // Only null or "" count as empty here; a whitespace-only key goes on to be split and
            // checked.
            bool isEmpty = key == null || key == ""
                ? (byte)ConstantTable.GetInt(1) != 0
                : (byte)ConstantTable.GetInt(0) != 0;
            if (isEmpty)
            {
                return ConstantTable.GetInt(0) != 0;
            }
            char[] separators = new char[ConstantTable.GetInt(1)];
            separators[ConstantTable.GetInt(0)] = (char)ConstantTable.GetInt(15);
            // The product name is taken as the text before the first separator; a key without that
            // separator uses the whole key as the name.
            string productName = key.Split(separators)[ConstantTable.GetInt(0)];
            LicensedProduct product = new NamedProduct(productName);
            string message;
            // The message is dropped; use GetValidationResult to get it.
            return CheckKey(key, product, out message);
        }

        /// <summary>
        /// Do a simple validation of a license key and return its result.
        /// </summary>
        internal static ValidationResult GetValidationResult(string key, LicensedProduct product, out string message)
        {
            if (!CheckKey(key, product, out message))
            {
                // IsValid is set in both branches, so it is never null in a result from this
                // method; License is filled only on success.
                return new ValidationResult()
                {
                    IsValid = new bool?(ConstantTable.GetInt(0) != 0),
                    Message = message
                };
            }
            LicenseKeyInfo info = new LicenseKeyInfo(key, product);
            return new ValidationResult()
            {
                IsValid = new bool?(ConstantTable.GetInt(1) != 0),
                License = info.GetLicenseInfo()
            };
        }

        /// <summary>
        ///     Do a license key validation of <paramref name="product" />, does not trigger any exception.
        /// </summary>
        internal static bool ValidateKeyFormat(string key, LicensedProduct product, out string message)
        {
            // Each of these helpers builds its own LicenseKeyInfo and validator, so calling
            // several in a row parses the key several times.
            LicenseValidator validator = new LicenseValidator(new LicenseKeyInfo(key, product));
            if (!validator.CheckFormat(product, out message))
            {
                return ConstantTable.GetInt(0) != 0;
            }
            message = null;
            return ConstantTable.GetInt(1) != 0;
        }

        /// <summary>
        ///     Ensure that <paramref name="key" /> license is activated.
        /// </summary>
        internal static bool ValidateKeyActivation(string key, LicensedProduct product, out string message)
        {
            LicenseValidator validator = new LicenseValidator(new LicenseKeyInfo(key, product));
            if (!validator.CheckActivation(product, out message))
            {
                return ConstantTable.GetInt(0) != 0;
            }
            message = null;
            return ConstantTable.GetInt(1) != 0;
        }

        /// <summary>
        ///     Ensure that the license is not non-commercial or used on a development server environment.
        /// </summary>
        internal static bool IsCommercialUse(string key, LicensedProduct product)
        {
            LicenseValidator validator = new LicenseValidator(new LicenseKeyInfo(key, product));
            return validator.IsCommercial(product.Edition, product);
        }

        /// <summary>
        ///     Ensure that the license is not expired.
        /// </summary>
        internal static bool IsNotExpired(string key, LicensedProduct product)
        {
            LicenseValidator validator = new LicenseValidator(new LicenseKeyInfo(key, product));
            return validator.IsNotExpired(product.Edition, product);
        }

        /// <summary>
        /// Calls the same Apply as Unlock, with the same arguments.
        /// </summary>
        internal static void Deactivate(string key, LicensedProduct product)
        {
            LicenseActivation.Apply(key, product);
        }

        /// <summary>
        ///     Unlocks the product
        /// </summary>
        internal static void Unlock(string key, LicensedProduct product)
        {
            LicenseActivation.Apply(key, product);
        }

        /// <summary>
        ///     Returns true when no key is given.
        /// </summary>
        private static bool IsKeyMissing(string key, LicensedProduct product, out string message)
        {
            // As in IsKeyValid, only null or "" count as missing, so whitespace keys reach the
            // later checks.
            bool isEmpty = key == null || key == ""
                ? (byte)ConstantTable.GetInt(1) != 0
                : (byte)ConstantTable.GetInt(0) != 0;
            if (isEmpty)
            {
                message = LicenseMessages.MissingKey(product);
                return ConstantTable.GetInt(1) != 0;
            }
            message = null;
            return ConstantTable.GetInt(0) != 0;
        }

        /// <summary>
        /// Checks the licensing API for license issues.
        /// </summary>
        private static bool HasApiIssues(LicensedProduct product, out string message)
        {
            // Maps the API result to "has issues" by comparing it with a ConstantTable value
            // rather than negating it.
            return (ApiLicenseService.Check(product, out message) ? 1 : 0) == ConstantTable.GetInt(0);
        }

        /// <summary>
        /// Checks the license against the license list.
        /// </summary>
        private static bool FailsLicensesFileCheck(string key, LicensedProduct product, out string message)
        {
            // message is cleared first so that, if the call throws before setting it, the catch
            // can tell and build a generic message.
            message = null;
            try
            {
                if (!ApiLicenseService.CheckLicensesFile(key, product, out message))
                {
                    // A failure without a reason still gets a product-specific message, so callers
                    // never see an empty message for this check.
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildErrorMessage(product, "");
                    }
                    return ConstantTable.GetInt(1) != 0;
                }
            }
            catch (LicensingException ex)
            {
                // A message already set by the call is kept over the exception text.
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildErrorMessage(product, ex.Message);
                }
                return ConstantTable.GetInt(1) != 0;
            }
            return ConstantTable.GetInt(0) != 0;
        }

        /// <summary>
        /// Returns true when a development key is used outside a development environment.
        /// </summary>
        private static bool IsDevelopmentKeyOutsideDevelopment(string key, out string message)
        {
            // The environment is probed even for non-development keys, so this check always costs
            // one detection call.
            bool isDevelopment = DevelopmentEnvironmentDetected();
            if (LicenseKeyInfo.IsDevelopmentKey(key) && !isDevelopment)
            {
                message = LicenseMessages.DevelopmentOnly(new bool?(isDevelopment));
                return ConstantTable.GetInt(1) != 0;
            }
            message = null;
            return ConstantTable.GetInt(0) != 0;
        }

        /// <summary>
        /// OnlineValidation
        /// </summary>
        private static bool FailsOnlineValidation(string key, LicensedProduct product, out string message)
        {
            // A true result from the online service is what marks this check as failed, not as
            // passed.
            if (OnlineLicenseService.Validate(key, product, out message))
            {
                return ConstantTable.GetInt(1) != 0;
            }
            return ConstantTable.GetInt(0) != 0;
        }

        /// <summary>
        /// Attempts to check the license from local file provided by the user.
        /// </summary>
        private static bool FailsLocalFileCheck(string key, LicensedProduct product, out string message)
        {
            message = null;
            try
            {
                // Both the local file and the signature must pass. The signature is checked only
                // when the file check succeeds, and a signature failure has no message of its own,
                // so it gets the generic one.
                if (!LocalLicenseFile.TryValidate(key, product, out message) || !LicenseSignature.Verify(key, product))
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = BuildErrorMessage(product, "");
                    }
                    return ConstantTable.GetInt(1) != 0;
                }
            }
            catch (LicensingException ex)
            {
                if (string.IsNullOrEmpty(message))
                {
                    message = BuildErrorMessage(product, ex.Message);
                }
                return ConstantTable.GetInt(1) != 0;
            }
            return ConstantTable.GetInt(0) != 0;
        }

        /// <summary>
        /// Attempts to check the license from a secondary library.
        /// </summary>
        private static bool FailsSecondaryLibraryCheck(string key, LicensedProduct product, out string message)
        {
            try
            {
                // Only LicensingException counts as a failure; any other exception propagates out
                // of IsValidLicense.
                SecondaryLicense.Validate(key, product);
            }
            catch (LicensingException ex)
            {
                message = ex.Message;
                return ConstantTable.GetInt(1) != 0;
            }
            message = null;
            return ConstantTable.GetInt(0) != 0;
        }

        private static string BuildErrorMessage(LicensedProduct product, string detail = "")
        {
            // The detail is wrapped in two table strings only when it is non-blank; otherwise no
            // extra text is added.
            string text = string.IsNullOrWhiteSpace(detail) ? "" : StringTable.Get(4703) + detail + StringTable.Get(4689);
            return LicenseMessages.InvalidKey(product, text);
        }
    }
}
