/*
 * Stores, finds and removes license records as JSON files in one shared storage folder, for any
 * subclass that passes itself as T. Each subclass gets its own file-name segment from a FileName
 * attribute or from its type name, and its own choice of encrypted or plain-text storage from an
 * Encrypted attribute. The loaders read a file, optionally decrypt it, deserialize it to T, reject
 * expired or invalid records and remember the source path. UpdateLicense stamps LastCheck and
 * Checksum before writing, and the delete methods remove one file, this type's files or every file
 * in the folder.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Converters;
using System.IO;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The constraint T : License&lt;T&gt; lets the static members read attributes and deserialize
    /// to the concrete subclass, so each closed type such as License&lt;XLicense&gt; has its own
    /// static state.
    /// </summary>
    internal abstract class License<T> where T : License<T>
    {
        /// <summary>
        /// Each file name built by CalculateFileName ends with this extension, and the folder scans
        /// match files by it.
        /// </summary>
        public static readonly string LicenseFileExt = ".ironlic";
        public static readonly string KeyFileExt = ".ironkey";
        public static readonly string LicenseKeyFileExt = ".iron";

        /// <summary>
        /// JsonIgnore keeps validity out of the stored JSON, so subclasses compute it from the
        /// loaded fields each time it is read.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }

        /// <summary>
        /// UpdateLicense calls this after it sets LastCheck, and the result is stored in Checksum
        /// before serialization.
        /// </summary>
        public abstract string CalculateChecksum();

        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("ProductName")]
        public string ProductName { get; set; }

        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get; set; }

        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get; set; }

        [JsonProperty("Checksum")]
        public string Checksum { get; set; }

        // computed fields
        [JsonIgnore]
        public string Path { get; private set; }

        /// <summary>
        /// Notes is not written to the file, but the parameterless UpdateLicense uses it as the key
        /// segment of the path.
        /// </summary>
        [JsonIgnore]
        public virtual string Notes { get; set; } = "";

        /// <summary>
        /// Reads EncryptedAttribute from T only, because inherit is false, so a subclass without
        /// its own attribute is stored as plain text.
        /// </summary>
        [JsonIgnore]
        public static bool IEncrypted
        {
            get
            {
                // Reflection runs on every read of this property, because nothing caches the
                // result.
                var attributes = typeof(T).GetCustomAttributes(
                    typeof(EncryptedAttribute), false);
                if (attributes.Length > 0)
                    return ((EncryptedAttribute) attributes.First()).IEncrypted;
                return false;
            }
        }

        /// <summary>
        /// Names the per-type segment of every license file name and of the suffix used by the
        /// folder scans.
        /// </summary>
        [JsonIgnore]
        public static string FileName
        {
            get
            {
                var attributes = typeof(T).GetCustomAttributes(typeof(FileNameAttribute), false);
                if (attributes.Length == 0)
                {
                    // With no attribute, a type named TrialLicense yields "Trial", because every
                    // "License" substring is removed.
                    return typeof(T).Name.Replace("License", "");
                }
                
                return ((FileNameAttribute) attributes.First()).FileName;
            }
        }

        /// <summary>
        /// A record with no ExpirationDate never counts as expired, and the comparison uses UTC
        /// now.
        /// </summary>
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                var expiredDate = this.ExpirationDate;
                var since = DateTime.UtcNow;
                return !expiredDate.HasValue ? false : expiredDate.GetValueOrDefault() < since;
            }
        }
        
        /// <summary>
        /// True only when LastCheck is set and is more than 30 days before the current UTC time, so
        /// a missing LastCheck is never stale.
        /// </summary>
        [JsonIgnore]
        public virtual bool IIsStaled
        {
            get
            {
                var lastCheck = this.LastCheck;
                var since = DateTime.UtcNow.AddDays(-30);
                return !lastCheck.HasValue ? false : lastCheck.GetValueOrDefault() < since;
            }
        }

        #region Load License

        /// <summary>
        /// Scans the storage folder for this type's files and returns each one that loads, has not
        /// expired and reports IsValid. A missing folder gives an empty list.
        /// </summary>
        public static List<T> LoadLicenseKeys()
        {
            Logger.Log("LoadLicenseKeys: 1 " + FileName, ConsoleColor.DarkYellow);
            var licensePath = StorageFolder();

            if (!Directory.Exists(licensePath))
            {
                Logger.Log($"LoadLicenseKeys: {licensePath} not found", ConsoleColor.DarkYellow);
                return new List<T>();
            }
            var licenses = new List<T>();
            // The suffix match ignores the product and key segments, so files for every product
            // and key of this type are picked up.
            var licenseFiles = Directory.GetFiles(licensePath).Where(f => f.EndsWith(FileName + "-" + LicenseFileExt)).ToList();
            foreach (var licenseFile in licenseFiles)
            {
                var license = LoadLicenseFile(licenseFile);
                if (license != null && license.IsValid)
                    licenses.Add(license);
            }

            Logger.Log($"LoadLicenseKeys: Found {licenses.Count} {FileName} license keys" + $" from {licenseFiles.Count} license key files", ConsoleColor.DarkYellow);
            return licenses;
        }

        /// <summary>
        /// Builds the same path that UpdateLicense writes to for this product and key, then also
        /// requires IsValid on top of the checks in LoadLicenseFile.
        /// </summary>
        public static T LoadLicense(string productName, string licenseKey = "")
        {
            Logger.Log("LoadLicense: 1 " + FileName, ConsoleColor.DarkYellow);
            var licensePath = CalculatePath(productName, licenseKey);
            var license = LoadLicenseFile(licensePath);
            if(license == null)
                return null;
            if (!license.IsValid)
            {
                Logger.Log("LoadLicense: 1.5 " + FileName + " not encrypt", ConsoleColor.DarkYellow);
                return null;
            }
            Logger.Log("LoadLicense: 2 " + FileName, ConsoleColor.DarkYellow);
            return license;
        }

        /// <summary>
        /// Returns null when the file is missing, unreadable, not valid JSON for T, or expired.
        /// Only a successful load records Path, which DeleteLicense needs later.
        /// </summary>
        public static T LoadLicenseFile(string licensePath)
        {
            if (!File.Exists(licensePath))
            {
                Logger.Log("LoadLicense: 1 " + FileName + " Not Found", ConsoleColor.DarkYellow);
                return null;
            }
            
            // A read or decryption failure yields null content, and Deserialize turns that into a
            // null result.
            var fileContent = IEncrypted
                ? LoadLicenseFilesEncrypted(licensePath)
                : LoadLicenseFilesUnencrypted(licensePath);
            
            // The cast to the base type gives access to the private Path setter, and the cast back
            // to T returns the subclass.
            var license = (License<T>) Deserialize(fileContent);
            if (license == null)
                return null;
            if (license.IsExpired)
            {
                Logger.Log("LoadLicense: 1.5 " + FileName + " expired so not using this license", ConsoleColor.DarkYellow);
                return null;
            }

            license.Path = licensePath;
            return (T) license;
        }

        /// <summary>
        /// Writes to the path derived from ProductName and Notes. For example, ProductName "Ocr"
        /// with empty Notes and FileName "Trial" gives "Ocr-Trial-.ironlic" in the storage folder.
        /// </summary>
        public void UpdateLicense()
        {
            Logger.Log("SaveToLicenseKeyFile: 1 " + FileName, ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("SaveToLicenseKeyFile: 2 " + FileName + " productname is null", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"ProductName cannot be null when calling {nameof(UpdateLicense)} on {FileName}.");
            }
            var licensePath = CalculatePath(ProductName, Notes);
            UpdateLicense(licensePath);
        }
        
        /// <summary>
        /// LastCheck and Checksum are set before Serialize, so both appear in the written JSON. An
        /// empty ProductName throws before anything changes.
        /// </summary>
        public void UpdateLicense(string licensePath)
        {
            Logger.Log("UpdateLicense: 1 " + FileName, ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("SaveToLicenseKeyFile: ProductName is null", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"ProductName cannot be null when calling {nameof(UpdateLicense)} on {FileName}.");
            }
            LastCheck = DateTime.UtcNow;
            Checksum = CalculateChecksum();
            var fileContent = Serialize();
            // Both write helpers log and swallow IO errors, so Path is set to licensePath even
            // when the write did not succeed.
            if (IEncrypted)
            {
                WriteLicenseFilesEncrypted(fileContent, licensePath);
                Path = licensePath;
            }
            else
            {
                WriteLicenseFilesUnencrypted(fileContent, licensePath);
                Path = licensePath;
            }
        }
        
        /// <summary>
        /// Null input or any JSON error is logged and gives default(T), which is null for these
        /// reference types, and never throws to the caller.
        /// </summary>
        public static T Deserialize(string serialized)
        {
            Logger.Log("Deserialize: 1  " + FileName, ConsoleColor.DarkYellow);
            if (serialized == null)
            {
                Logger.Log("Deserialize: 2 " + FileName + " Null passed", ConsoleColor.DarkYellow);
                return default(T);
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(serialized);
            }
            catch (Exception e)
            {
                Logger.Log("Deserialization: 2.5 " + FileName + " exception: " + e.Message + " so not using", ConsoleColor.DarkYellow);
            }
            return default(T);
        }

        public string Serialize()
        {
            Logger.Log("Serialize: 1 " + FileName, ConsoleColor.DarkYellow);
            // Serializes the runtime object, so subclass properties are included, while JsonIgnore
            // members such as Path, Notes and the computed flags are left out.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
        }

        #endregion

        #region Delete License

        /// <summary>
        /// Deletes every file in the storage folder, whatever its type or extension, so it also
        /// removes the files of other license types. A failed delete is logged and the loop moves
        /// on.
        /// </summary>
        public static void ClearCachedLicenseKeyFiles()
        {
            Logger.Log("ClearCachedLicenseKeyFiles: 1", ConsoleColor.DarkYellow);
            var licensePath = StorageFolder();
            
            if (!Directory.Exists(licensePath))
            {
                Logger.Log("ClearCachedLicenseKeyFiles: 1.5 " + licensePath + " not exist", ConsoleColor.DarkYellow);
                return;
            }
            var licenseFiles = Directory.GetFiles(licensePath);
            for (var i = 0; i < licenseFiles.Length; i++)
            {
                var licenseFile = licenseFiles[i];
                try
                {
                    File.Delete(licenseFile);
                    Logger.Log("ClearCachedLicenseKeyFiles: 2 " + licenseFile + " is deleted", ConsoleColor.DarkYellow);
                }
                catch (Exception e)
                {
                    Logger.Log(
                        $"ClearCachedLicenseKeyFiles: 2.5 {licenseFile} deletion got exception {e.Message} using fallback delete", ConsoleColor.DarkYellow);

                }
            }
        }
        
        /// <summary>
        /// Unlike ClearCachedLicenseKeyFiles, this deletes only the files whose names end with this
        /// type's suffix.
        /// </summary>
        public static void DeleteCachedLicenseFiles()
        {
            Logger.Log("DeleteCachedLicenseFiles: 1 " + FileName, ConsoleColor.DarkYellow);
            var licensePath = StorageFolder();
            
            if (!Directory.Exists(licensePath))
            {
                Logger.Log("DeleteCachedLicenseFiles: 1.5 " + licensePath + " not exist", ConsoleColor.DarkYellow);
                return;
            }
            var licenseFiles = Directory.GetFiles(licensePath);
            for (var i = 0; i < licenseFiles.Length; i++)
            {
                var licenseFile = licenseFiles[i];
                try
                {
                    if (File.Exists(licenseFile) && licenseFile.EndsWith(FileName + "-" + LicenseFileExt))
                    {
                        File.Delete(licenseFile);
                        Logger.Log("DeleteCachedLicenseFiles: 2 " + licenseFile + " is deleted", ConsoleColor.DarkYellow);
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(
                        $"DeleteCachedLicenseFile: 2.5 {licenseFile} deletion got exception {e.Message} ", ConsoleColor.DarkYellow);
                        
                }
            }
        }

        /// <summary>
        /// An empty productName returns without deleting, so the "*" fallback in CalculateFileName
        /// is never used to build a path here.
        /// </summary>
        public static void DeleteLicenseKeyFile(string productName, string licenseKey = "")
        {
            Logger.Log("DeleteLicenseKeyFile: 1 " + FileName + " " + productName + " ", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(productName))
            {
                Logger.Log("DeleteLicenseKeyFile: 1.5 " + FileName + " productname is null", ConsoleColor.DarkYellow);
                return;
            }
            var licensePath = CalculatePath(productName, licenseKey);
            if (!File.Exists(licensePath))
            {
                Logger.Log("DeleteLicenseKeyFile: 2 " + licensePath + " not exist, no need to delete", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(licensePath);
                Logger.Log("DeleteLicenseKeyFile: 2.5 " + licensePath + " deleted", ConsoleColor.DarkYellow);
            }
            catch (Exception e)
            {
                Logger.Log(
                    $"DeleteLicenseKeyFile: 3 {licensePath} deletion got exception {e.Message} ", ConsoleColor.DarkYellow);
            }
        }
        
        /// <summary>
        /// Uses the Path recorded by LoadLicenseFile or UpdateLicense, so a record created in
        /// memory and never saved or loaded deletes nothing.
        /// </summary>
        public void DeleteLicense()
        {
            Logger.Log("DeleteLicense: 1 " + FileName + " " + this.Path + " ", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(this.Path))
            {
                Logger.Log("DeleteLicense: 1.3 Path is Empty, no need to delete", ConsoleColor.DarkYellow);
                return;
            }
            if (!File.Exists(this.Path))
            {
                Logger.Log("DeleteLicense: 1.5 " + this.Path + " not exist, no need to delete", ConsoleColor.DarkYellow);
                return;
            }
            
            try
            {
                File.Delete(this.Path);
                Logger.Log("DeleteLicense: 2 " + this.Path + " deleted", ConsoleColor.DarkYellow);
            }
            catch (Exception e)
            {
                Logger.Log(
                    $"DeleteLicense: 3 {this.Path} deletion got exception {e.Message} ", ConsoleColor.DarkYellow);
                        
            }
        }

        #endregion
        
        #region Load Files

        /// <summary>
        /// Every read, write and scan goes through this single folder, as returned by
        /// Wwwroot.StorageFolder for "License".
        /// </summary>
        private static string StorageFolder()
        {
            return Wwwroot.StorageFolder("License");
        }

        /// <summary>
        /// The key segment is dropped when the key is empty. A null product becomes "*". For
        /// example, key "ABC", product "Ocr" and FileName "Trial" give "ABC-Ocr-Trial-.ironlic".
        /// </summary>
        private static string CalculateFileName(string productName, string licenseKey)
        {
            return (string.IsNullOrEmpty(licenseKey) ? "" : licenseKey + "-") + (productName ?? "*") + "-" + FileName + "-" + LicenseFileExt;
        }

        private static string CalculatePath(string productName, string licenseKey)
        {
            Logger.Log("CalculatePath: 1 " + FileName + " " + productName + " ", ConsoleColor.DarkYellow);
            var storageFolder = StorageFolder();
            var fileName = CalculateFileName(productName, licenseKey);
            var licensePath = System.IO.Path.Combine(storageFolder, fileName);
            Logger.Log(" CalculatePath: 2 " + FileName + " " + licensePath + " ", ConsoleColor.DarkYellow);
            return licensePath;
        }

        /// <summary>
        /// Reads the file's bytes into a buffer the size of the stream and passes them to
        /// Wwwroot.Decrypt. Any exception is logged and gives null.
        /// </summary>
        private static string LoadLicenseFilesEncrypted(string licensePath)
        {
            Logger.Log($"LoadLicenseFilesEncrypted: 1 license {FileName}", ConsoleColor.DarkYellow);
            try
            {
                using (var stream = new FileStream(licensePath, FileMode.Open))
                {
                    var bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    return Wwwroot.Decrypt(bytes);
                }
            }
            catch (Exception e)
            {
                Logger.Log(
                    "LoadLicenseFilesEncrypted: 2 " + FileName + " Decryption exception: " + e.Message + " ", ConsoleColor.DarkYellow);
            }

            return null;
        }
        
        /// <summary>
        /// Returns the whole file as text, or null after logging if the read throws.
        /// </summary>
        private static string LoadLicenseFilesUnencrypted(string licensePath)
        {
            Logger.Log($"LoadLicenseFilesUnencrypted: 1 license {FileName}", ConsoleColor.DarkYellow);
            try
            {
                return File.ReadAllText(licensePath);
            }
            catch (Exception e)
            {
                Logger.Log(
                    $"LoadLicenseFilesUnencrypted: 2 Unencrypted License File {FileName} reading error message {e.Message} ", ConsoleColor.DarkYellow);
            }

            return null;
        }
      
        #endregion

        #region Write Files

        /// <summary>
        /// Encryption runs outside the try block, so an exception from Wwwroot.Encrypt reaches the
        /// caller, while file errors are only logged.
        /// </summary>
        private static void WriteLicenseFilesEncrypted(string serialized, string licensePath)
        {
            Logger.Log($"WriteLicenseFilesEncrypted: 1 encrypting license file {licensePath}", ConsoleColor.DarkYellow);
            var encrypted = Wwwroot.Encrypt(serialized);
            try
            {
                // FileMode.Create replaces any existing file at the path.
                using (var stream = new FileStream(licensePath, FileMode.Create))
                {
                    stream.Write(encrypted, 0, encrypted.Length);
                    Logger.Log(
                        $"WriteLicenseFilesEncrypted: 2 Encryption for {FileName} License Successfully", ConsoleColor.DarkYellow);
                }
            }
            catch (Exception e)
            {
                Logger.Log(
                    $"WriteLicenseFilesEncrypted: 3 Encryption for {licensePath} Write Error " +
                    e.Message, ConsoleColor.DarkYellow);
            }
            
        }
        
        /// <summary>
        /// File.WriteAllText creates the file or overwrites it. Errors are logged and not rethrown.
        /// </summary>
        private void WriteLicenseFilesUnencrypted(string serialized, string licensePath)
        {
            try
            {
                File.WriteAllText(licensePath, serialized);
                Logger.Log("WriteLicenseFilesUnencrypted: 1 no encryption for " + FileName, ConsoleColor.DarkYellow);
            }
            catch (Exception e)
            {
                Logger.Log(
                    $"WriteLicenseFilesUnencrypted: 2 Unencrypted License File {licensePath} write error message {e.Message} ", ConsoleColor.DarkYellow);
            }
        }
     
        #endregion
    }

    /// <summary>
    /// Placed on a license subclass to replace the type-name-derived segment used in its file
    /// names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    class FileNameAttribute : Attribute
    {
        private readonly string _fileName;
        
        public string FileName => _fileName;

        public FileNameAttribute(string fileName)
        {
            _fileName = fileName;
        }
    }
    
    /// <summary>
    /// Placed on a license subclass to choose encrypted storage. Without it, files are written and
    /// read as plain JSON text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    sealed class EncryptedAttribute : Attribute
    {
        private readonly bool _encrypted;

        public bool IEncrypted => _encrypted;

        public EncryptedAttribute(bool encrypted)
        {
            this._encrypted = encrypted;
        }

    }
}
