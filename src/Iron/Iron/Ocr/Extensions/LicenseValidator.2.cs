using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Base class for license management.
    /// Provides common functionality for license validation, storage, and retrieval.
    /// </summary>
    /// <typeparam name="T">The concrete license class type that inherits from LicenseValidator</typeparam>
    abstract class LicenseValidator<T> where T : LicenseValidator<T>
    {
        // Constants
        public static readonly string FILE_EXTENSION = ".license";
        public static readonly string PRODUCT_SUFFIX = "_";
        public static readonly string CHECKSUM_SUFFIX = ".checksum";

        // Core license properties
        /// <summary>
        /// The license key string used for unlocking paid licenses
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// The product name associated with this license
        /// </summary>
        [JsonProperty("ProductName")]
        public string ProductName { get; set; }

        /// <summary>
        /// The expiration date of the license. Null for missing/invalid/unlicensed licenses.
        /// </summary>
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// The last time online validation was completed. Null if license hasn't been checked online.
        /// </summary>
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get; set; }

        /// <summary>
        /// Checksum for license file integrity validation
        /// </summary>
        [JsonProperty("Checksum")]
        public string Checksum { get; set; }
        
        // Non-serialized properties
        /// <summary>
        /// Path or source where this license was loaded from
        /// </summary>
        [JsonIgnore]
        public string Source { get; private set; }

        /// <summary>
        /// Optional prefix placed in front of the license file name.
        /// </summary>
        [JsonIgnore]
        public virtual string CustomPrefix { get; set; } = "";

        // Abstract members that derived classes must implement
        /// <summary>
        /// Product-specific validation logic. Each derived class provides its own implementation.
        /// True if the license is valid, false otherwise.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }

        /// <summary>
        /// Calculates a checksum for license validation.
        /// </summary>
        /// <returns>Calculated checksum string</returns>
        public abstract string CalculateChecksum();

        // Class-level attributes that child classes must override
        /// <summary>
        /// Indicates whether this license type should be encrypted when saved to disk.
        /// </summary>
        [JsonIgnore]
        public static bool ShouldBeEncrypted
        {
            get
            {
                // The attribute is looked up on the concrete type T and its base classes; a type
                // without it is saved and read as plain JSON.
                var encryptAttribute = typeof(T).GetCustomAttributes(typeof(ShouldBeEncryptedAttribute), inherit: true);
                return encryptAttribute.Length > 0 ? ((ShouldBeEncryptedAttribute)encryptAttribute.First()).ShouldBeEncrypted : false;
            }
        }

        /// <summary>
        /// The license file name prefix
        /// </summary>
        [JsonIgnore]
        public static string LicenseFileNamePrefix
        {
            get
            {
                var prefixAttribute = typeof(T).GetCustomAttributes(typeof(LicenseFileNamePrefixAttribute), inherit: true);
                // Without the attribute the prefix comes from the type name with every "License"
                // removed, so a type named "OcrLicense" gives "Ocr". Renaming the class changes
                // the file names it reads and writes.
                return prefixAttribute.Length > 0 ? ((LicenseFileNamePrefixAttribute)prefixAttribute.First()).FileNamePrefix : typeof(T).Name.Replace("License", "");
            }
        }

        // General computed properties
        /// <summary>
        /// Indicates whether the license has expired
        /// </summary>
        [JsonIgnore]
        public bool IsExpired => ExpirationDate < DateTime.UtcNow;

        /// <summary>
        /// Indicates whether the license needs online validation.
        /// Licenses not validated in the last 10 days are considered outdated.
        /// </summary>
        [JsonIgnore]
        public virtual bool IsOutdatedLicense => LastCheck < DateTime.UtcNow.AddDays(-10);

        #region License Directory Management

        /// <summary>
        /// Gets all license files from the default license directory
        /// </summary>
        /// <returns>List of license objects loaded from all .license files</returns>
        public static List<T> GetAllLicenses()
        {
            string licenseDirectoryPath = GetLicenseDirectoryPath();

            if (!Directory.Exists(licenseDirectoryPath))
            {
                EvtaLiaware.Logger.Log($"Warning: Default license directory does not exist: {licenseDirectoryPath}", ConsoleColor.DarkYellow);
                // An empty list, not null, so callers can enumerate without a check.
                return [];
            }

            List<T> licenses = [];
            // Only files ending in "{prefix}_.license" are matched, so files of other license
            // types sharing the folder are skipped, as are checksum files.
            List<string> licenseFiles = [.. Directory.GetFiles(licenseDirectoryPath).Where(filePath => filePath.EndsWith($"{LicenseFileNamePrefix}{PRODUCT_SUFFIX}{FILE_EXTENSION}"))];

            foreach (string filePath in licenseFiles)
            {
                var license = LoadFromFile(filePath);
                // Expired licenses already come back as null from LoadFromFile; this also drops
                // ones the derived IsValid rejects.
                if (license is not null && license.IsValid)
                {
                    licenses.Add(license);
                }
            }

            return licenses;
        }

        /// <summary>
        /// Finds and loads a specific license by license key or product name
        /// </summary>
        /// <param name="licenseKeyOrProductName">The license key or product name to find</param>
        /// <param name="customPrefix">Optional prefix of the license file name</param>
        /// <returns>The license if found and valid, null otherwise</returns>
        public static T GetLicense(string licenseKeyOrProductName, string customPrefix = "")
        {
            // The key or name only picks the file name; a license found under it is not compared
            // against the argument.
            string filePath = BuildLicensePath(licenseKeyOrProductName, customPrefix);
            var license = LoadFromFile(filePath);

            if (license is null)
            {
                return null;
            }

            if (!license.IsValid)
            {
                EvtaLiaware.Logger.Log($"Found {LicenseFileNamePrefix} for the license key, but it is invalid/expired!", ConsoleColor.DarkYellow);
                return null;
            }

            return license;
        }

        /// <summary>
        /// Gets the full path of the license file for this license's product name and prefix
        /// in the default license directory.
        /// </summary>
        /// <returns>Full path to the license file</returns>
        public string GetLicensePath()
        {
            return BuildLicensePath(ProductName, CustomPrefix);
        }

        /// <summary>
        /// Loads a license from a specific file path.
        /// Handles both encrypted and non-encrypted license files.
        /// </summary>
        /// <param name="filePath">Full path to the license file</param>
        /// <returns>The loaded license object, or null if loading failed</returns>
        public static T LoadFromFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                EvtaLiaware.Logger.Log($"No {LicenseFileNamePrefix} license file found.", ConsoleColor.DarkYellow);
                return null;
            }

            // The storage format is chosen per type, not per file, so a plain file read by an
            // encrypted type, or the reverse, fails to parse and yields null.
            string fileContents = ShouldBeEncrypted ? ReadAndDecrypt(filePath) : ReadUnencrypted(filePath);
            LicenseValidator<T> license = (LicenseValidator<T>)TryLoadingFrom(fileContents);

            if (license is null)
            {
                return null;
            }

            // A null ExpirationDate makes IsExpired false, so such a license is not rejected here.
            if (license.IsExpired)
            {
                EvtaLiaware.Logger.Log($"Found {LicenseFileNamePrefix} license, but it is expired.", ConsoleColor.DarkYellow);
                return null;
            }

            // Source is only set on a successful load; PurgeLicense() relies on it to find the
            // file to delete.
            license.Source = filePath;
            return (T)license;
        }

        /// <summary>
        /// Builds the license file path in the default license directory for a given license key or product name
        /// </summary>
        /// <param name="licenseKeyOrProductName">License key or product name</param>
        /// <param name="customPrefix">Optional prefix of the license file name</param>
        /// <returns>Complete path to the license file</returns>
        private static string BuildLicensePath(string licenseKeyOrProductName, string customPrefix)
        {
            string licenseDirectoryPath = GetLicenseDirectoryPath();
            string filename = BuildLicenseFilename(licenseKeyOrProductName, customPrefix);
            return Path.Combine(licenseDirectoryPath, filename);
        }

        /// <summary>
        /// Loads license from an encrypted file
        /// </summary>
        /// <param name="filePath">Path to encrypted license file</param>
        /// <returns>Decrypted license data or null if failed</returns>
        private static string ReadAndDecrypt(string filePath)
        {
            try
            {
                // FileMode.Open with no share flags; a file held open elsewhere throws and is
                // logged as missing.
                using var fileStream = new FileStream(filePath, FileMode.Open);
                byte[] bytes = new byte[fileStream.Length];
                // A single Read call is assumed to fill the whole buffer.
                fileStream.Read(bytes, 0, bytes.Length);
                return ValuesCrypto.Decrypt(bytes);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log($"Failed to load and decrypt {LicenseFileNamePrefix} from file. " +
                    $"This is most likely because no license exists." +
                    $"The exception message: '{ex.Message}'.", ConsoleColor.DarkYellow);
            }
            return null;
        }

        /// <summary>
        /// Loads license from an unencrypted file
        /// </summary>
        /// <param name="filePath">Path to unencrypted license file</param>
        /// <returns>License data or null if failed</returns>
        private static string ReadUnencrypted(string filePath)
        {
            try
            {
                string fileContents = File.ReadAllText(filePath);
                return fileContents;
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log($"Failed to load {LicenseFileNamePrefix} from file. " +
                    $"This is most likely because no license exists." +
                    $"The exception message: '{ex.Message}'.", ConsoleColor.DarkYellow);
            }
            return null;
        }

        /// <summary>
        /// Parses license data and creates a license object of the current type
        /// </summary>
        /// <param name="jsonString">JSON string containing license data</param>
        /// <returns>Created license object or null if parsing failed</returns>
        public static T TryLoadingFrom(string jsonString)
        {
            // Null here means the read step already failed and logged; this message adds the type
            // name.
            if (jsonString == null)
            {
                EvtaLiaware.Logger.Log($"Could not load {LicenseFileNamePrefix}!", ConsoleColor.DarkYellow);
                return null;
            }

            T license;
            try
            {
                // Empty or whitespace JSON makes Newtonsoft return null rather than throw, so
                // callers still must check for null.
                license = JsonConvert.DeserializeObject<T>(jsonString);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log($"Could not load {LicenseFileNamePrefix}! " +
                          $"JsonConvert.DeserializeObject(string jsonString) " +
                          $"failed to create a license from the JsonString: {ex.Message}.", ConsoleColor.DarkYellow);
                return null;
            }

            return license;
        }

        /// <summary>
        /// Serializes this license to a JSON string
        /// </summary>
        /// <returns>JSON string representation of this license</returns>
        public string ToJsonString()
        {
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Removes all files from the default license directory
        /// </summary>
        public static void PurgeAllLicenses()
        {
            string licenseDirectoryPath = GetLicenseDirectoryPath();

            if (!Directory.Exists(licenseDirectoryPath))
            {
                EvtaLiaware.Logger.Log($"Cannot purge licenses as the default license directory does not exist: {licenseDirectoryPath}", ConsoleColor.DarkYellow);
                return;
            }

            // Every file in the folder is deleted, including files of other license types and
            // anything else stored there.
            string[] licenseFiles = Directory.GetFiles(licenseDirectoryPath);

            foreach (string filePath in licenseFiles)
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    EvtaLiaware.Logger.Log($"Failed to delete file '{filePath}'. " +
                        $"The exception message: '{ex.Message}'.", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Removes only license files with the same prefix as this license type
        /// </summary>
        public static void PurgeLicenses()
        {
            string licenseDirectoryPath = GetLicenseDirectoryPath();

            if (!Directory.Exists(licenseDirectoryPath))
            {
                EvtaLiaware.Logger.Log($"Cannot purge licenses as the default license directory does not exist: {licenseDirectoryPath}", ConsoleColor.DarkYellow);
                return;
            }

            string[] licenseFiles = Directory.GetFiles(licenseDirectoryPath);
            for (int i =  0; i < licenseFiles.Length; i++)
            {
                string filePath = licenseFiles[i];

                try
                {
                    // Same suffix match as GetAllLicenses, so only this type's files are removed.
                    // The existence check skips files deleted by another process since the
                    // listing.
                    if (!File.Exists(filePath) || !filePath.EndsWith($"{LicenseFileNamePrefix}{PRODUCT_SUFFIX}{FILE_EXTENSION}"))
                    {
                        continue;
                    }
                    
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    EvtaLiaware.Logger.Log($"Failed to delete file '{filePath}'. " +
                        $"The exception message: '{ex.Message}'.", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Removes a specific license file from the license directory
        /// </summary>
        /// <param name="licenseKeyOrProductName">License key or product name to remove</param>
        /// <param name="customPrefix">Optional prefix of the license file name</param>
        public static void PurgeLicense(string licenseKeyOrProductName, string customPrefix = "")
        {
            // Without this check a null name would build a path to an "Unknown" file.
            if (string.IsNullOrEmpty(licenseKeyOrProductName))
            {
                EvtaLiaware.Logger.Log($"Cannot purge '{LicenseFileNamePrefix}' as the product name was not provided", ConsoleColor.DarkYellow);
                return;
            }

            string filePath = BuildLicensePath(licenseKeyOrProductName, customPrefix);

            if (!File.Exists(filePath))
            {
                EvtaLiaware.Logger.Log($"Cannot purge license file '{filePath}' as it does not exist.", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(filePath);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log($"Failed to delete file '{filePath}'. " +
                    $"The exception message: '{ex.Message}'.", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Removes the license file associated with this instance
        /// </summary>
        public void PurgeLicense()
        {
            // Instances not loaded from or saved to disk have no Source and cannot be purged this
            // way.
            if (string.IsNullOrEmpty(Source))
            {
                EvtaLiaware.Logger.Log("Cannot purge license as LicenseValidator.Source was never set!", ConsoleColor.DarkYellow);
                return;
            }

            if(!File.Exists(Source))
            {
                EvtaLiaware.Logger.Log($"Cannot purge license at location '{Source}' as the file does not exist.", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(Source);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log($"Failed to purge license at '{Source}'. " +
                    $"The exception message: '{ex.Message}'.", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Gets the default license directory path for the current platform
        /// </summary>
        /// <returns>Platform-specific license directory path</returns>
        private static string GetLicenseDirectoryPath()
        {
            return ValuesCrypto.GetLicensingPath("OcrLicensing");
        }

        /// <summary>
        /// Constructs a license filename from the optional prefix, product name and file extension
        /// </summary>
        /// <param name="licenseKeyOrProductName">Product name or license key</param>
        /// <param name="customPrefix">Optional prefix of the license file name</param>
        /// <returns>Complete license filename</returns>
        private static string BuildLicenseFilename(string licenseKeyOrProductName, string customPrefix)
        {
            // With customPrefix "a", name "P" and prefix "Ocr" the name is "a_P_Ocr_.license";
            // with no custom prefix it is "P_Ocr_.license".
            string prefix = string.IsNullOrEmpty(customPrefix) ? "" : customPrefix + PRODUCT_SUFFIX;
            // The trailing "{prefix}_.license" part must stay in step with the suffix filter used
            // when listing and purging.
            return $"{prefix}{licenseKeyOrProductName ?? "Unknown"}{PRODUCT_SUFFIX}{LicenseFileNamePrefix}{PRODUCT_SUFFIX}{FILE_EXTENSION}";
        }

        /// <summary>
        /// Encrypts and saves the license to the default location
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                throw new InvalidOperationException($"Cannot save {LicenseFileNamePrefix} to disk because the license is missing a Product Name.");
            }

            string filePath = BuildLicensePath(ProductName, CustomPrefix);
            Save(filePath);
        }

        /// <summary>
        /// Saves the license to a specific file path and sets this instance's Source to that path
        /// </summary>
        /// <param name="filePath">The file path to save the license to</param>
        public void Save(string filePath)
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                EvtaLiaware.Logger.Log("Cannot save license to disk because the license does not contain a Product Name!", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Cannot save {LicenseFileNamePrefix} to disk because the license does not contain a Product Name!");
            }

            // LastCheck is set before the checksum so the checksum covers the saved time if the
            // derived calculation uses it.
            LastCheck = DateTime.UtcNow;
            // The checksum is taken before serializing so the stored value matches the written
            // fields.
            Checksum = CalculateChecksum();

            string jsonString = ToJsonString();

            if (ShouldBeEncrypted)
            {
                EncryptAndSave(jsonString, filePath);
                // Source is set even when the write failed, because write errors are only logged.
                Source = filePath;
            }
            else
            {
                SaveUnencrypted(jsonString, filePath);
                Source = filePath;
            }
        }

        /// <summary>
        /// Encrypts and saves license data to a file
        /// </summary>
        /// <param name="jsonString">JSON license data</param>
        /// <param name="filePath">File path to save to</param>
        private static void EncryptAndSave(string jsonString, string filePath)
        {
            // Encryption runs outside the try, so its failures reach the caller while file errors
            // are only logged.
            byte[] encryptedBytes = ValuesCrypto.EncryptAndEncode(jsonString);
            try
            {
                // FileMode.Create truncates an existing file, so a shorter new content leaves no
                // old bytes behind.
                using var fileStream = new FileStream(filePath, FileMode.Create);
                fileStream.Write(encryptedBytes, 0, encryptedBytes.Length);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log($"Failed to save license at '{filePath}'. " +
                    $"Double check that your application has permissions to access this path. " +
                    $"The exception message: '{ex.Message}'.", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Saves license data to an unencrypted file
        /// </summary>
        /// <param name="jsonString">JSON license data</param>
        /// <param name="filePath">File path to save to</param>
        private void SaveUnencrypted(string jsonString, string filePath)
        {
            try
            {
                File.WriteAllText(filePath, jsonString);
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log($"Failed to save license at '{filePath}'. " +
                    $"Double check that your application has permissions to access this path. " +
                    $"The exception message: '{ex.Message}'.", ConsoleColor.DarkYellow);
            }
        }
        #endregion
    }

    /// <summary>
    /// Attribute to specify the license file name prefix for a license class
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    class LicenseFileNamePrefixAttribute : Attribute
    {
        public string FileNamePrefix { get; }

        public LicenseFileNamePrefixAttribute(string fileNamePrefix)
        {
            FileNamePrefix = fileNamePrefix;
        }
    }

    /// <summary>
    /// Attribute to specify whether a license should be encrypted when saved
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    sealed class ShouldBeEncryptedAttribute : Attribute
    {
        public bool ShouldBeEncrypted { get; }

        public ShouldBeEncryptedAttribute(bool shouldBeEncrypted)
        {
            ShouldBeEncrypted = shouldBeEncrypted;
        }
    }
}
