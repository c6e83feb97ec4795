/*
 * Caches license certificates as JSON files in a cache folder whose path comes from ngymlt.tlatxf,
 * with one file per product name and optional prefix. A concrete subclass passes itself as TSelf.
 * The static members then read that type's attributes to choose the certificate name used in file
 * names and logs, and to choose whether files go through the ngymlt byte conversion or are stored
 * as plain text. Loading builds the path, reads the file, deserializes the JSON, checks expiry and
 * then checks the subclass's IsValid, in that order, and returns default on any failure. Saving
 * stamps LastCheck and Checksum before serializing, so both reflect the moment of the write.
 */
using EvtaLiaware;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Marks a subclass with the name CertificateName returns in place of the type-derived one. The
    /// name feeds file names, the LoadAll and ClearAll filters, and every log line.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class CertificateNameAttribute : Attribute
    {
        private readonly string certificateName;

        public string Name { get { return certificateName; } }

        public CertificateNameAttribute(string name)
        {
            certificateName = name;
        }
    }
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class ObfuscatedCertificateAttribute : Attribute
    {
        private readonly bool isObfuscated;

        public bool IsObfuscated { get { return isObfuscated; } }

        public ObfuscatedCertificateAttribute(bool obfuscated)
        {
            isObfuscated = obfuscated;
        }
    }
    /// <summary>
    /// TSelf must be the deriving class itself. This lets the static loaders return the concrete
    /// type and lets typeof(TSelf) find that subclass's attributes.
    /// </summary>
    internal abstract class CachedCertificate<TSelf> where TSelf: CachedCertificate<TSelf>
    {
        private string licenseKey;

        private string productName;

        private DateTime? expirationDate;

        private DateTime? lastCheck;

        private string checksum;

        private string filePath;
        /// <summary>
        /// Only the five JsonProperty members go into the file. FilePath, IsValid, FilePrefix and
        /// the computed flags are marked JsonIgnore and are never persisted.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get { return licenseKey; } set { licenseKey = value; } }
        [JsonProperty("ProductName")]
        public string ProductName { get { return productName; } set { productName = value; } }
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get { return expirationDate; } set { expirationDate = value; } }
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get { return lastCheck; } set { lastCheck = value; } }
        [JsonProperty("Checksum")]
        public string Checksum { get { return checksum; } set { checksum = value; } }
        /// <summary>
        /// Set only by a successful LoadFromFile or by SaveToFile, and read by ClearFile. It stays
        /// null for instances built directly or through FromJson.
        /// </summary>
        [JsonIgnore]
        public string FilePath { get { return filePath; } private set { filePath = value; } }
        [JsonIgnore]
        public abstract bool IsValid { get; }
        /// <summary>
        /// Virtual so a subclass can supply a fixed prefix. Save and GetFilePath pass it to
        /// BuildFilePath, where an empty value adds no prefix segment to the file name.
        /// </summary>
        [JsonIgnore]
        public virtual string FilePrefix { get { return filePrefix; } set { filePrefix = value; } }
        private string filePrefix = "";

        /// <summary>
        /// A null ExpirationDate makes the lifted comparison false, so a certificate without an
        /// expiry date is never reported as expired.
        /// </summary>
        [JsonIgnore]
        public bool IsExpired { get { return ExpirationDate < DateTime.UtcNow; } }

        /// <summary>
        /// As with IsExpired, a null LastCheck makes the lifted comparison, and so this property,
        /// false.
        /// </summary>
        [JsonIgnore]
        public virtual bool IsCheckDue { get { return LastCheck < DateTime.UtcNow.AddDays(36); } }

        public static readonly string KeyFileExtension = ".key";

        public static readonly string CacheFolderName = "ironocr-keys";

        public static readonly string CompanyFolderName = "iron-software";

        /// <summary>
        /// The inherit flag is true, so the attribute may also sit on a base class of TSelf. With
        /// no attribute found, certificates are read and written as plain text.
        /// </summary>
        [JsonIgnore]
        public static bool IsObfuscated
        {
            get
            {
                var attributes = typeof(TSelf).GetCustomAttributes(typeof(ObfuscatedCertificateAttribute), true);
                if (attributes.Length > 0)
                {
                    return ((ObfuscatedCertificateAttribute)attributes.First()).IsObfuscated;
                }
                return false;
            }
        }
        /// <summary>
        /// Without the attribute, the type name is used with every "Key" substring removed, so a
        /// subclass named OcrKey yields "Ocr".
        /// </summary>
        [JsonIgnore]
        public static string CertificateName
        {
            get
            {
                var attributes = typeof(TSelf).GetCustomAttributes(typeof(CertificateNameAttribute), true);
                if (attributes.Length == 0)
                    return typeof(TSelf).Name.Replace("Key", "");
                return ((CertificateNameAttribute)attributes.First()).Name;
            }
        }
        /// <summary>
        /// SaveToFile calls this after setting LastCheck, so whatever it hashes sees the new
        /// timestamp.
        /// </summary>
        public abstract string ComputeChecksum();

        /// <summary>
        /// Returns an empty list rather than null when the directory is missing. Files that fail to
        /// load or whose IsValid is false are skipped without error; the final log compares the
        /// loaded count against the candidate file count.
        /// </summary>
        public static List<TSelf> LoadAll()
        {
            Logger.Log($"Attempting to Load All {CertificateName} Certificates from Cache", ConsoleColor.DarkYellow);
            string cacheDirectory = GetCacheDirectory();
            if (!Directory.Exists(cacheDirectory))
            {
                Logger.Log($"Cache Directory {cacheDirectory} Doesn't exist, Loaded 0 Certificates", ConsoleColor.DarkYellow);
                return new List<TSelf>();
            }
            List<TSelf> list = new List<TSelf>();
            // Keeps only files whose names end in the certificate name followed by ".key" and then
            // KeyFileExtension.
            List<string> list2 = Directory.GetFiles(cacheDirectory).Where((string file) => file.EndsWith(CertificateName + ".key" + KeyFileExtension)).ToList();
            foreach (string item in list2)
            {
                TSelf val = LoadFromFile(item);
                if (val != null && val.IsValid)
                {
                    list.Add(val);
                }
            }
            Logger.Log($"Loaded {list.Count} {CertificateName} Certificates from {list2.Count} Files", ConsoleColor.DarkYellow);
            return list;
        }

        /// <summary>
        /// Returns default both when no usable file exists and when the loaded certificate fails
        /// IsValid, so callers can tell these cases apart only through the log.
        /// </summary>
        public static TSelf Load(string productName, string prefix = "")
        {
            Logger.Log($"Attempting to Load {CertificateName} Certificate", ConsoleColor.DarkYellow);
            string text = BuildFilePath(productName, prefix);
            TSelf val = LoadFromFile(text);
            if (val == null)
            {
                return default(TSelf);
            }
            if (!val.IsValid)
            {
                Logger.Log($"Loaded Invalid Certificate for the {CertificateName}", ConsoleColor.DarkYellow);
                return default(TSelf);
            }
            Logger.Log($"Loaded Valid Certificate for the {CertificateName}", ConsoleColor.DarkYellow);
            return val;
        }

        /// <summary>
        /// A read failure yields null text, which FromJson turns into default. A missing,
        /// unreadable, malformed or expired file therefore gives the same default result.
        /// </summary>
        public static TSelf LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Logger.Log($"Count Not Find Certificate for the {CertificateName}", ConsoleColor.DarkYellow);
                return default(TSelf);
            }
            // The same attribute picks the format in SaveToFile, so a file has to be read with the
            // setting it was written with.
            string text = (IsObfuscated ? ReadObfuscatedFile(path) : ReadPlainTextFile(path));
            CachedCertificate<TSelf> certificate = FromJson(text);
            if (certificate == null)
            {
                return default(TSelf);
            }
            if (certificate.IsExpired)
            {
                Logger.Log($"Releasing Expired Certificate for the {CertificateName}", ConsoleColor.DarkYellow);
                return default(TSelf);
            }
            // Recorded only on success, so ClearFile can later delete the exact file this
            // certificate came from.
            certificate.FilePath = path;
            return (TSelf)certificate;
        }

        /// <summary>
        /// Throws InvalidOperationException when ProductName is null or empty, because the cache
        /// file name is built from it.
        /// </summary>
        public void Save()
        {
            Logger.Log($"Attempting to Save {CertificateName} Certificate to Cache", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"Couldn't Save Certificate, Invalid {CertificateName}", ConsoleColor.DarkYellow);
                throw new InvalidOperationException("Couldn't Save Certificate, Invalid " + CertificateName + " Certificates Can't be validated");
            }
            string text = BuildFilePath(ProductName, FilePrefix);
            SaveToFile(text);
        }

        /// <summary>
        /// Also throws on an empty ProductName even though the path is supplied, so every saved
        /// certificate carries a product name.
        /// </summary>
        public void SaveToFile(string path)
        {
            Logger.Log($"Attempting to Save {CertificateName} Certificate to File", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("Couldn't Save Certificate to File, Invalid", ConsoleColor.DarkYellow);
                throw new InvalidOperationException("Couldn't Save the " + CertificateName + " Certificate to File, Invalid Certificates Can't be validated");
            }
            // LastCheck is stamped and Checksum is computed before ToJson, so the written JSON
            // holds both fresh values; reordering these steps would persist stale ones.
            LastCheck = DateTime.UtcNow;
            Checksum = ComputeChecksum();
            string obj = ToJson();
            // Write errors are logged and swallowed inside the write helpers. FilePath is
            // therefore set, and no exception reaches the caller, even when nothing was written.
            if (IsObfuscated)
            {
                WriteObfuscatedFile(obj, path);
                FilePath = path;
            }
            else
            {
                WritePlainTextFile(obj, path);
                FilePath = path;
            }
        }

        /// <summary>
        /// A null input and any deserialization exception both return default after logging, never
        /// throwing. A JSON literal null also deserializes to default.
        /// </summary>
        public static TSelf FromJson(string json)
        {
            Logger.Log($"Attempting to Load {CertificateName} Certificate from JSON", ConsoleColor.DarkYellow);
            if (json == null)
            {
                Logger.Log($"Couldn't Load {CertificateName} Certificate from JSON, JSON Was Null", ConsoleColor.DarkYellow);
                return default(TSelf);
            }
            try
            {
                return JsonConvert.DeserializeObject<TSelf>(json);
            }
            catch (Exception ex)
            {
                Logger.Log("Couldn't Load " + CertificateName + " Certificate from JSON, Deserialization Failed: \n" + ex.Message + "\n", ConsoleColor.DarkYellow);
                return default(TSelf);
            }
        }

        /// <summary>
        /// Serializes the runtime object, so public subclass properties without JsonIgnore are
        /// written along with the base JsonProperty members.
        /// </summary>
        public string ToJson()
        {
            Logger.Log($"Converting Certificate {CertificateName} to JSON", ConsoleColor.DarkYellow);
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Deletes every file in the cache directory, whatever its name or extension. Each failed
        /// deletion is logged and the loop moves on to the next file.
        /// </summary>
        public static void ClearAllKeyFiles()
        {
            Logger.Log("Clearing Cache of all Certificates w/ File Extension .key", ConsoleColor.DarkYellow);
            string cacheDirectory = GetCacheDirectory();
            if (!Directory.Exists(cacheDirectory))
            {
                Logger.Log("Cache Directory " + cacheDirectory + " Doesn't exist, Cleared 0 Files", ConsoleColor.DarkYellow);
                return;
            }
            string[] files = Directory.GetFiles(cacheDirectory);
            for (int num = 0; num < files.Length; num++)
            {
                string text = files[num];
                try
                {
                    File.Delete(text);
                    Logger.Log("Deleted Cached Key File " + text + " ", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log("Couldn't Delete Cached Key File " + text + ": " + ex.Message + " ", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Unlike ClearAllKeyFiles, deletes only files matching the same name suffix LoadAll uses,
        /// so files of other certificate types in the folder are kept.
        /// </summary>
        public static void ClearAll()
        {
            Logger.Log("Clearing Cache of all " + CertificateName + " Certificates", ConsoleColor.DarkYellow);
            string cacheDirectory = GetCacheDirectory();
            if (!Directory.Exists(cacheDirectory))
            {
                Logger.Log("Cache Directory " + cacheDirectory + " Doesn't exist, Cleared 0 Files", ConsoleColor.DarkYellow);
                return;
            }
            string[] files = Directory.GetFiles(cacheDirectory);
            for (int num = 0; num < files.Length; num++)
            {
                string text = files[num];
                try
                {
                    if (File.Exists(text) && text.EndsWith(CertificateName + ".key" + KeyFileExtension))
                    {
                        File.Delete(text);
                        Logger.Log("Deleted Cached Key File " + text + " ", ConsoleColor.DarkYellow);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log("Couldn't Delete Cached Key File " + text + ": " + ex.Message + " ", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Only logs when productName is null or empty or when the target file is missing. Deletion
        /// errors are logged, not thrown.
        /// </summary>
        public static void Clear(string productName, string prefix = "")
        {
            Logger.Log("Clearing Certificate " + CertificateName + " " + productName + " ", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(productName))
            {
                Logger.Log("Unable to Clear Certificate " + CertificateName + ", Invalid Product Key", ConsoleColor.DarkYellow);
                return;
            }
            string text = BuildFilePath(productName, prefix);
            if (!File.Exists(text))
            {
                Logger.Log("Unable to Clear Cache File " + text + " , Doesn't Exist ", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(text);
                Logger.Log("Cleared Certificate File " + text + " ", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log("Couldn't Remove " + text + " from Thumbs.db: " + ex.Message + " ", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Relies on FilePath set by LoadFromFile or SaveToFile, so nothing is deleted for a
        /// certificate that was never loaded or saved. FilePath keeps its value after the file is
        /// deleted.
        /// </summary>
        public void ClearFile()
        {
            Logger.Log("Clearing Certificate " + CertificateName + " From File " + FilePath + " ", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(FilePath))
            {
                Logger.Log("Unable to Clear Certificate, Invalid File", ConsoleColor.DarkYellow);
                return;
            }
            if (!File.Exists(FilePath))
            {
                Logger.Log("Unable to Clear Cache File " + FilePath + " , Doesn't Exist ", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(FilePath);
                Logger.Log("Cleared Certificate File " + FilePath + " ", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log("Couldn't Remove " + FilePath + " : " + ex.Message + " ", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// The folder name is passed as a literal to ngymlt.tlatxf, and its result is used directly
        /// as the cache directory by every lookup, listing and delete.
        /// </summary>
        private static string GetCacheDirectory()
        {
            return ngymlt.tlatxf("ironocr-keys");
        }

        /// <summary>
        /// The prefix and a following dot appear only for a non-empty prefix, and a null product
        /// falls back to "Iron Software". For example, prefix "a", product "Reader" and name "Ocr"
        /// give "a.Reader.Ocr..key".
        /// </summary>
        private static string GetFileName(string productName, string prefix)
        {
            return ((!string.IsNullOrEmpty(prefix)) ? (prefix + ".") : "") + (productName ?? "Iron Software") + "." + CertificateName + "." + KeyFileExtension;
        }

        /// <summary>
        /// Recomputes the path from the current ProductName and FilePrefix. It can differ from
        /// FilePath if either value changed, or if the certificate came through LoadFromFile with
        /// another path.
        /// </summary>
        public string GetFilePath()
        {
            return BuildFilePath(ProductName, FilePrefix);
        }

        /// <summary>
        /// Shared by Load, Save, Clear and GetFilePath, so the same product and prefix always
        /// resolve to the same file.
        /// </summary>
        private static string BuildFilePath(string productName, string prefix)
        {
            Logger.Log("Creating Certificate File Path " + CertificateName + " " + productName + " ", ConsoleColor.DarkYellow);
            string cacheDirectory = GetCacheDirectory();
            string text = GetFileName(productName, prefix);
            string result = Path.Combine(cacheDirectory, text);
            Logger.Log("Created Certificate File Path " + CertificateName + " " + result, ConsoleColor.DarkYellow);
            return result;
        }

        /// <summary>
        /// Reads the whole file into a buffer sized from the stream length and hands the bytes to
        /// ngymlt.tlatxo. Any exception is logged and yields null.
        /// </summary>
        private static string ReadObfuscatedFile(string path)
        {
            Logger.Log("Reading Obfuscated Certificate File " + CertificateName + " ", ConsoleColor.DarkYellow);
            try
            {
                using (FileStream fileStream = new FileStream(path, FileMode.Open))
                {
                    byte[] array = new byte[fileStream.Length];
                    fileStream.Read(array, 0, array.Length);
                    return ngymlt.tlatxo(array);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("Couldn't Read " + CertificateName + " Certificate from File:\n" + ex.Message + "\n" + "Try running this process as Administrator", ConsoleColor.DarkYellow);
            }
            return null;
        }

        /// <summary>
        /// Returns null on any read error, and LoadFromFile treats that like a missing certificate.
        /// </summary>
        private static string ReadPlainTextFile(string path)
        {
            Logger.Log("Reading Certificate From Clean-Text File " + CertificateName + " ", ConsoleColor.DarkYellow);
            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                Logger.Log("Couldn't Read " + CertificateName + " from Clean-Text File: " + ex.Message + "\n" + "Try running this process as Administrator", ConsoleColor.DarkYellow);
            }
            return null;
        }

        /// <summary>
        /// The ngymlt.tlatxm conversion runs before the try, so an exception from it is not caught
        /// here and propagates out of SaveToFile. FileMode.Create replaces any existing file.
        /// </summary>
        private static void WriteObfuscatedFile(string json, string path)
        {
            Logger.Log("Writing Obfuscated Certificate To File " + path + "", ConsoleColor.DarkYellow);
            byte[] bytes = ngymlt.tlatxm(json);
            try
            {
                using (FileStream fileStream = new FileStream(path, FileMode.Create))
                {
                    fileStream.Write(bytes, 0, bytes.Length);
                    Logger.Log("Wrote Obfuscated JSON to File " + CertificateName + " ", ConsoleColor.DarkYellow);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("Couldn't Write File " + path + ":\n" + ex.Message + "\n" + "Try running this process as Administrator", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Failures are only logged, so the caller gets no signal that the file was not written.
        /// </summary>
        private void WritePlainTextFile(string json, string path)
        {
            try
            {
                File.WriteAllText(path, json);
                Logger.Log("Wrote Plain Text to File " + CertificateName + " ", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log("Couldn't Write Clean-Text File " + path + ": " + ex.Message + "\n" + "You're likely doing something wrong", ConsoleColor.DarkYellow);
            }
        }
    }
}
