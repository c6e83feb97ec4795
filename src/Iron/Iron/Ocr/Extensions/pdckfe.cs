/*
 * Stores license records as files in one shared license directory and reads them back, with each
 * concrete subtype choosing plain JSON or a byte form through BinaryLicenseAttribute and choosing
 * its file-name suffix through LicenseNameAttribute. Reading goes file, then text, then a
 * deserialized object, then an expiry check. The public loaders also drop records whose IsValid is
 * false. Saving first stamps LastCheck, then recomputes Checksum, then serializes, so the written
 * file carries both new values. Static helpers build paths as [prefix.]product.LicenseName.lic,
 * and the purge and delete helpers remove files from the same directory, logging failures instead
 * of throwing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvtaLiaware;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// The self-referencing constraint lets each static member use typeof(T), so the attributes,
    /// file suffix and deserialization target belong to the concrete subtype rather than this base.
    /// </summary>
    internal abstract class StoredLicense<T> where T : StoredLicense<T>
    {
        public static readonly string FileExtension = "lic";
        public static readonly string Wildcard = "*";
        public static readonly string CopyrightYears = "2010-2024";
        
        /// <summary>
        /// These private backing properties have no JsonProperty attribute, so Newtonsoft skips
        /// them and only the public attributed wrappers reach the JSON.
        /// </summary>
        private string licenseKey { get; set; }
        private string productName { get; set; }
        private DateTime? expirationDate { get; set; }
        private DateTime? lastCheck { get; set; }
        private string checksum { get; set; }
        private string filePath { get; set; }

        /// <summary>
        /// Starts as an empty string, so GetFileName adds no prefix segment until a caller or an
        /// override supplies one.
        /// </summary>
        private string filePrefix { get; set; } = "";

        [JsonProperty("LicenseKey")]
        public string LicenseKey { get => licenseKey; set => licenseKey = value; }

        [JsonProperty("ProductName")]
        public string ProductName { get => productName; set => productName = value; }

        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get => expirationDate; set => expirationDate = value; }

        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get => lastCheck; set => lastCheck = value; }

        [JsonProperty("Checksum")]
        public string Checksum { get => checksum; set => checksum = value; }

        /// <summary>
        /// Set only when a file is loaded or saved, so a license built in memory has a null path
        /// until Save runs.
        /// </summary>
        [JsonIgnore]
        public string FilePath { get => filePath; private set => filePath = value; }
        
        [JsonIgnore]
        public abstract bool IsValid { get; }
        
        [JsonIgnore]
        public virtual string FilePrefix { get => filePrefix; set => filePrefix = value; }

        /// <summary>
        /// True only when the subtype, or a base it inherits from, carries BinaryLicenseAttribute
        /// constructed with true; with no attribute the JSON path is used.
        /// </summary>
        [JsonIgnore]
        public static bool IsBinary => typeof(T).GetCustomAttributes(typeof(BinaryLicenseAttribute), true).Length > 0 && ((BinaryLicenseAttribute)typeof(T).GetCustomAttributes(typeof(BinaryLicenseAttribute), true).First()).IsBinary;

        /// <summary>
        /// Without the attribute, every "Service" in the type name is removed, so a type named
        /// OcrLicenseService yields OcrLicense; this name is the suffix used in file names and log
        /// lines.
        /// </summary>
        [JsonIgnore]
        public static string LicenseName { get => typeof(T).GetCustomAttributes(typeof(LicenseNameAttribute), true).Length == 0 ? typeof(T).Name.Replace("Service", "") : ((LicenseNameAttribute)typeof(T).GetCustomAttributes(typeof(LicenseNameAttribute), true).First()).Name; }

        /// <summary>
        /// The lifted comparison yields false when ExpirationDate is null, so a license with no
        /// expiry date is never treated as expired.
        /// </summary>
        [JsonIgnore]
        public bool IsExpired => ExpirationDate < DateTime.UtcNow;

        /// <summary>
        /// Also false when LastCheck is null; otherwise true once the last stamp is more than seven
        /// days before now in UTC.
        /// </summary>
        [JsonIgnore]
        public virtual bool NeedsRefresh => LastCheck < DateTime.UtcNow.AddDays(-7);

        /// <summary>
        /// Save calls this after stamping LastCheck, so whatever the override reads sees the new
        /// timestamp.
        /// </summary>
        public abstract string ComputeChecksum();

        /// <summary>
        /// Returns an empty list rather than null when the directory is missing. Otherwise it keeps
        /// each matching file that loads, is unexpired and reports IsValid.
        /// </summary>
        public static List<T> LoadAll()
        {
            Logger.Log($"Loading {LicenseName} license...", ConsoleColor.DarkYellow);

            var directory = GetLicenseDirectory();

            if (!Directory.Exists(directory))
            {
                Logger.Log($"Licence directory does not exist at {directory}", ConsoleColor.DarkYellow);
                return new List<T>();
            }

            var licenses = new List<T>();
            // Matching is a plain suffix test on the full path, so with LicenseName OcrLicense
            // both Reader.OcrLicense.lic and tenant.Reader.OcrLicense.lic are picked up.
            var files = Directory.GetFiles(directory).Where(file => file.EndsWith($"{LicenseName}.{FileExtension}")).ToList();

            foreach (string file in files)
            {
                var license = LoadFromFile(file);
                if (license != null && license.IsValid)
                    licenses.Add(license);
            }

            // The two counts differ when files were missing, unreadable, unparsable, expired or
            // invalid, since each of those was skipped above.
            Logger.Log($"Loaded {licenses.Count} valid {LicenseName} license(s) out of {files.Count} licence file(s) in licence directory", ConsoleColor.DarkYellow);

            return licenses;
        }

        /// <summary>
        /// Builds the same path that SaveToDefaultLocation uses, so the productName and prefix pair
        /// must match the values used when saving.
        /// </summary>
        public static T Load(string productName, string prefix = "")
        {
            Logger.Log($"Checking for specific {LicenseName} license...", ConsoleColor.DarkYellow);

            var path = GetFilePath(productName, prefix);
            var license = LoadFromFile(path);

            if (license == null)
                return null;

            if (!license.IsValid)
            {
                Logger.Log($"{LicenseName} license specified but not valid", ConsoleColor.DarkYellow);
                return null;
            }

            Logger.Log($"{LicenseName} license found and valid", ConsoleColor.DarkYellow);
            return license;
        }

        /// <summary>
        /// Does not check IsValid; only Load and LoadAll apply that filter on top of this.
        /// </summary>
        public static T LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Logger.Log($"Licence ({LicenseName} license) file specified but does not exist", ConsoleColor.DarkYellow);
                return null;
            }

            // Both readers return null on an I/O failure, and FromJson then logs and returns null,
            // so a bad file ends as null instead of an exception.
            var json = IsBinary ? ReadBinary(path) : ReadJson(path);
            StoredLicense<T> license = FromJson(json);

            if (license == null)
                return null;

            if (license.IsExpired)
            {
                Logger.Log($"Licence ({LicenseName} license) loaded but has expired", ConsoleColor.DarkYellow);
                return null;
            }

            // Recorded only after the expiry check passes, so DeleteFile and later saves refer to
            // the file this object came from.
            license.FilePath = path;

            return (T)license;
        }

        /// <summary>
        /// Requires ProductName, since it forms the file name; FilePrefix is used as the prefix, so
        /// a prefixed license is saved back to its prefixed name.
        /// </summary>
        public void SaveToDefaultLocation()
        {
            Logger.Log($"Checking for {LicenseName} license updates...", ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"{LicenseName} license not loaded from file and has no product name", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"{LicenseName} license not loaded from file and has no product name");
            }

            var path = GetFilePath(ProductName, FilePrefix);

            Save(path);
        }

        public void Save(string path)
        {
            Logger.Log($"Saving {LicenseName} license to file...", ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"License not loaded from file and has no product name", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"{LicenseName} license not loaded from file and has no product name");
            }

            // Stamping before ComputeChecksum and ToJson puts the fresh LastCheck into both the
            // checksum input and the written text.
            LastCheck = DateTime.UtcNow;
            Checksum = ComputeChecksum();

            var json = ToJson();

            // Write failures are caught and logged inside WriteBinary and WriteJson, so Save
            // itself throws only for a missing ProductName.
            if (IsBinary)
            {
                WriteBinary(json, path);
                FilePath = path;
            }
            else
            {
                WriteJson(json, path);
                FilePath = path;
            }
        }

        /// <summary>
        /// Every parse exception is caught and logged, so callers receive null for both null input
        /// and malformed JSON.
        /// </summary>
        public static T FromJson(string json)
        {
            Logger.Log($"Parsing {LicenseName} license JSON...", ConsoleColor.DarkYellow);

            if (json == null)
            {
                Logger.Log($"{LicenseName} license JSON string cannot be null", ConsoleColor.DarkYellow);
                return null;
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception ex)
            {
                Logger.Log($"{LicenseName} license JSON string cannot be parsed: {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }

        public string ToJson()
        {
            Logger.Log($"Serializing {LicenseName} license to JSON...", ConsoleColor.DarkYellow);

            // Serializes the runtime object, so subtype properties are written as well, while
            // members marked JsonIgnore and the static members are left out.
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Deletes every file in the directory, whatever its extension or license type, and carries
        /// on past a file that fails.
        /// </summary>
        public static void PurgeAll()
        {
            Logger.Log($"Purge start", ConsoleColor.DarkYellow);

            string directory = GetLicenseDirectory();

            if (!Directory.Exists(directory))
            {
                Logger.Log($"License directory does not exist at {directory}", ConsoleColor.DarkYellow);
                return;
            }

            string[] files = Directory.GetFiles(directory);

            for (int index = 0; index < files.Length; index++)
            {
                string file = files[index];

                try
                {
                    File.Delete(file);

                    Logger.Log($"{file} deleted", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log($"{file} delete failed{Environment.NewLine}{ex.Message}{Environment.NewLine}Cannot be deleted, purge failed", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Unlike PurgeAll, only files ending in this subtype's LicenseName.lic suffix are removed.
        /// </summary>
        public static void Purge()
        {
            Logger.Log($"{LicenseName} license purge start", ConsoleColor.DarkYellow);

            var directory = GetLicenseDirectory();

            if (!Directory.Exists(directory))
            {
                Logger.Log($"License directory does not exist at {directory}", ConsoleColor.DarkYellow);
                return;
            }

            var files = Directory.GetFiles(directory);

            for (var index = 0; index < files.Length; index++)
            {
                var file = files[index];

                try
                {
                    // The existence test also skips a file that vanished after GetFiles listed it.
                    if (!File.Exists(file) || !file.EndsWith($"{LicenseName}.{FileExtension}"))
                        continue;

                    File.Delete(file);

                    Logger.Log($"{file} deleted", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log($"{file} delete failed{Environment.NewLine}{ex.Message}{Environment.NewLine}Cannot be deleted, purge failed", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// The path comes from GetFilePath, so the productName and prefix pair must match the
        /// values used at save time for the right file to be found.
        /// </summary>
        public static void Delete(string productName, string prefix = "")
        {
            Logger.Log($"{LicenseName} license deleting, productName={productName}", ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(productName))
            {
                Logger.Log($"{LicenseName} license deletion failed, productName is null or empty", ConsoleColor.DarkYellow);
                return;
            }

            var path = GetFilePath(productName, prefix);

            if (!File.Exists(path))
            {
                Logger.Log($"License deletion failed, license file does not exist at {path}", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(path);

                Logger.Log($"{path} deleted", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"{path} delete failed{Environment.NewLine}{ex.Message}{Environment.NewLine}Cannot be deleted, deletion failed", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Depends on FilePath, so it does nothing for a license that was never loaded from a file
        /// or saved.
        /// </summary>
        public void DeleteFile()
        {
            Logger.Log($"Attempting to delete {LicenseName} license file at {FilePath}", ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(FilePath))
            {
                Logger.Log($"License deletion failed, path is null or empty", ConsoleColor.DarkYellow);
                return;
            }

            if (!File.Exists(FilePath))
            {
                Logger.Log($"License deletion failed, license file does not exist at {FilePath}", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(FilePath);

                Logger.Log($"{FilePath} deleted", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"{FilePath} delete failed{Environment.NewLine}{ex.Message}{Environment.NewLine}Cannot be deleted, deletion failed", ConsoleColor.DarkYellow);
            }
        }

        private static string GetLicenseDirectory()
        {
            // All license types share this one directory and are told apart only by the file-name
            // suffix.
            return pdckep.wvimic("EvtaLiaware License");
        }

        private static string GetFileName(string productName, string prefix)
        {
            // For example, prefix tenant, product Reader and LicenseName OcrLicense give
            // tenant.Reader.OcrLicense.lic. An empty prefix gives Reader.OcrLicense.lic, and a
            // null product gives ADefaultLicense.OcrLicense.lic.
            return (string.IsNullOrEmpty(prefix) ? "" : prefix + ".") + (productName ?? "ADefaultLicense") + "." + LicenseName + "." + FileExtension;
        }

        private static string GetFilePath(string productName, string prefix)
        {
            Logger.Log($"{LicenseName} license constructing license file path, productName={productName}", ConsoleColor.DarkYellow);

            var directory = GetLicenseDirectory();
            var fileName = GetFileName(productName, prefix);
            var path = Path.Combine(directory, fileName);

            Logger.Log($"{LicenseName} license constructed license file path, path={path}", ConsoleColor.DarkYellow);

            return path;
        }

        /// <summary>
        /// Reads the whole file into a buffer sized to the stream length, then hands the bytes to
        /// pdckep.wvimil, whose string result the caller parses as JSON.
        /// </summary>
        private static string ReadBinary(string path)
        {
            Logger.Log($"{LicenseName} binary license file read start", ConsoleColor.DarkYellow);

            try
            {
                // FileMode.Open requires an existing file; the exception for a missing or locked
                // file is caught below and turned into a null result.
                using (var stream = new FileStream(path, FileMode.Open))
                {
                    byte[] data = new byte[stream.Length];
                    stream.Read(data, 0, data.Length);
                    return pdckep.wvimil(data);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"{LicenseName} binary read failed{Environment.NewLine}{ex.Message}{Environment.NewLine}Cannot be read binary read end", ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static string ReadJson(string path)
        {
            Logger.Log($"{LicenseName} JSON license file read start", ConsoleColor.DarkYellow);

            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                Logger.Log($"{LicenseName} JSON read failed{Environment.NewLine}{ex.Message}{Environment.NewLine}Cannot be read JSON read end", ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static void WriteBinary(string json, string path)
        {
            Logger.Log($"Binary license saving start to {path}", ConsoleColor.DarkYellow);

            // The conversion runs outside the try block, so an exception raised by pdckep.wvimij
            // reaches the caller of Save.
            var data = pdckep.wvimij(json);

            try
            {
                // FileMode.Create replaces any existing file at the path, so saving twice leaves
                // only the latest content.
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    stream.Write(data, 0, data.Length);

                    Logger.Log($"{LicenseName} binary license saved", ConsoleColor.DarkYellow);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"{path} save failed{Environment.NewLine}{ex.Message}{Environment.NewLine}Cannot be saved, binary license saving end", ConsoleColor.DarkYellow);
            }
        }

        private void WriteJson(string json, string path)
        {
            try
            {
                // WriteAllText also replaces an existing file, matching how the binary branch
                // behaves.
                File.WriteAllText(path, json);

                Logger.Log($"{LicenseName} JSON license saved", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"{path} save failed{Environment.NewLine}{ex.Message}{Environment.NewLine}Cannot be saved, JSON license saving end", ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// GetCustomAttributes is queried with inheritance on, so a subclass of an attributed license
    /// type inherits this name unless it declares its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class LicenseNameAttribute : Attribute
    {
        private readonly string name;

        public string Name => name;

        public LicenseNameAttribute(string name)
        {
            this.name = name;
        }
    }

    /// <summary>
    /// Sealed, and read through IsBinary, where a missing attribute and one constructed with false
    /// both select the JSON form.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class BinaryLicenseAttribute : Attribute
    {
        private readonly bool isBinary;
        
        public bool IsBinary => isBinary;

        public BinaryLicenseAttribute(bool isBinary)
        {
            this.isBinary = isBinary;
        }
    }
}
