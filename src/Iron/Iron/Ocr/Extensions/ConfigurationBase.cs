/*
 * Persists typed configuration objects as JSON files in one shared folder, optionally passing the
 * bytes through vjrtta for encrypted storage. Each derived class passes itself as TConfig, so the
 * static members read that type's attributes for its file name and storage mode and deserialize
 * straight into it. Loading goes from path to reader (encrypted or plain), then Parse, then the
 * expiry check, and Load and LoadAll add a validity check; saving stamps LastCheck, recomputes
 * Checksum, serializes and writes. FilePath is filled by LoadFromFile once a file parses and is
 * not expired, or by SaveToFile, and it is what DeleteCurrent removes. Most failures are logged in
 * yellow and reported as a null result or a silent return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    // Base class that contains all common properties and methods
    internal abstract class ConfigurationBase<TConfig> where TConfig : ConfigurationBase<TConfig>
    {
        /// <summary>
        /// Backing fields for the JSON-mapped properties below; Newtonsoft reads and writes the
        /// public properties, not these private fields.
        /// </summary>
        private string licenseKey;
        private string productName;
        private DateTime? expirationDate;
        private DateTime? lastCheck;
        private string checksum;
        /// <summary>
        /// Set only through the private FilePath setter, by LoadFromFile and SaveToFile; it is not
        /// serialized, so it records where this instance was read from or last written to, not
        /// anything stored in the file.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Final piece of every file name built by GetFileName and of the suffixes that LoadAll and
        /// DeleteAllMatching test for.
        /// </summary>
        public static readonly string FileExtension = vjruao.xybvff(59993);
        public static readonly string SecondaryFileSuffix = vjruao.xybvff(59971);
        public static readonly string TertiaryFileSuffix = vjruao.xybvff(60008);
        /// <summary>
        /// Rule supplied by the derived class; Load and LoadAll drop instances for which it is
        /// false, while LoadFromFile on its own does not consult it.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }

        /// <summary>
        /// An empty prefix makes GetFileName leave out the prefix piece and its separator entirely.
        /// </summary>
        private string filePrefix = "";

        /// <summary>
        /// Generates a checksum for the configuration to ensure integrity.
        /// </summary>
        public abstract string ComputeChecksum();

        /// <summary>
        /// The JsonProperty names fix the keys in the stored JSON, so renaming the C# property
        /// keeps the file format, but changing these strings makes existing files load with these
        /// values left at their defaults.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get => licenseKey;
            set => licenseKey = value;
        }

        [JsonProperty("ProductName")]
        public string ProductName
        {
            get => productName;
            set => productName = value;
        }

        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate
        {
            get => expirationDate;
            set => expirationDate = value;
        }

        [JsonProperty("LastCheck")]
        public DateTime? LastCheck
        {
            get => lastCheck;
            set => lastCheck = value;
        }

        /// <summary>
        /// Written by SaveToFile from ComputeChecksum just before serialization; nothing in this
        /// class compares it when a file is loaded.
        /// </summary>
        [JsonProperty("Checksum")]
        public string Checksum
        {
            get => checksum;
            set => checksum = value;
        }

        [JsonIgnore]
        public string FilePath
        {
            get => filePath;
            private set => filePath = value;
        }

        /// <summary>
        /// Not serialized, so an instance returned by LoadFromFile carries the default empty
        /// prefix, unless a derived override supplies one, even when its file name had a prefix;
        /// Save and GetFilePath then build the unprefixed path.
        /// </summary>
        [JsonIgnore]
        public virtual string FilePrefix
        {
            get => filePrefix;
            set => filePrefix = value;
        }

        /// <summary>
        /// Indicates whether the configuration class stores its file encrypted or as plain text.
        /// </summary>
        [JsonIgnore]
        public static bool IsEncrypted
        {
            get
            {
                // Reads the attribute from TConfig, not from the runtime type of an instance, and
                // since this is a static member of a generic class each TConfig gets its own
                // answer; without the attribute the result is the default taken from
                // vjruap.xybvfi.
                object[] attributes = typeof(TConfig).GetCustomAttributes(typeof(ConfigurationEncryptionAttribute), vjruap.xybvfi(1) != 0);
                return attributes.Length != 0 ? ((ConfigurationEncryptionAttribute)attributes.First()).IsEncrypted : vjruap.xybvfi(0) != 0;
            }
        }

        /// <summary>
        /// Configuration name used for the file name.
        /// </summary>
        [JsonIgnore]
        public static string ConfigurationName
        {
            get
            {
                // The name is part of every file name and suffix test, so each TConfig sharing the
                // folder needs a distinct value or LoadAll and DeleteAllMatching would pick up
                // another type's files.
                object[] attributes = typeof(TConfig).GetCustomAttributes(typeof(ConfigurationNameAttribute), vjruap.xybvfi(1) != 0);
                if (attributes.Length == 0)
                {
                    // Without the attribute the type's own name is used with one fixed substring
                    // stripped by Replace, which removes every occurrence of it, not only a
                    // trailing one.
                    return typeof(TConfig).Name.Replace(vjruao.xybvff(63169), "");
                }

                ConfigurationNameAttribute nameAttribute = (ConfigurationNameAttribute)attributes.First();
                return nameAttribute.Name;
            }
        }

        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                // A missing ExpirationDate short-circuits to the vjruap.xybvfi default; otherwise
                // the date is compared with UtcNow by strict less-than, and since DateTime
                // comparison ignores Kind the stored value has to be UTC for the test to hold. An
                // expiration one second before now counts as expired, one equal to now does not.
                DateTime? expiration = ExpirationDate;
                DateTime now = DateTime.UtcNow;
                if (!expiration.HasValue)
                {
                    return vjruap.xybvfi(0) != 0;
                }

                return expiration.GetValueOrDefault() < now;
            }
        }

        [JsonIgnore]
        public virtual bool IsCheckDue
        {
            get
            {
                // True when LastCheck is earlier than UtcNow shifted by the day offset from
                // vjruap.xybvfl, whose sign decides whether the threshold lies behind or ahead of
                // now; with no LastCheck it returns the vjruap.xybvfi default. SaveToFile resets
                // LastCheck to the current time.
                DateTime? lastCheckDate = LastCheck;
                DateTime threshold = DateTime.UtcNow.AddDays((double)vjruap.xybvfl(2));
                if (!lastCheckDate.HasValue)
                {
                    return vjruap.xybvfi(0) != 0;
                }

                return lastCheckDate.GetValueOrDefault() < threshold;
            }
        }

        /// <summary>
        /// Loads all current valid configurations from the configuration folder.
        /// </summary>
        public static List<TConfig> LoadAll()
        {
            // A missing folder yields an empty list rather than null, so callers can iterate
            // without a null check.
            string folder = GetConfigurationFolder();
            if (!Directory.Exists(folder))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(63200) + folder + vjruao.xybvff(62146),
                    ConsoleColor.DarkYellow
                );
                return new List<TConfig>();
            }

            List<TConfig> configurations = new List<TConfig>();
            // Files are chosen by a case-sensitive suffix of the configuration name, a separator
            // string and FileExtension, whatever prefix and product name precede it.
            List<string> files = Directory.GetFiles(folder)
                .Where(file => file.EndsWith(ConfigurationName + vjruao.xybvff(60058) + FileExtension))
                .ToList();
            foreach (string file in files)
            {
                // Each file goes through LoadFromFile, so unreadable, unparseable or expired files
                // come back null and are skipped along with invalid ones, and the remaining files
                // are still processed.
                TConfig configuration = LoadFromFile(file);
                if (configuration != null && configuration.IsValid)
                {
                    configurations.Add(configuration);
                }
            }

            return configurations;
        }

        /// <summary>
        /// Loads a specific valid configuration from the configuration folder.
        /// </summary>
        public static TConfig Load(string productName, string prefix = "")
        {
            // Builds the same path Save would for this product name and prefix, so a configuration
            // saved with a prefix is only found when that same prefix is passed here.
            string path = BuildFilePath(productName, prefix);
            TConfig configuration = LoadFromFile(path);
            if (configuration == null) return null;
            // Reached only after LoadFromFile has rejected missing, unparseable and expired files;
            // a null result from this method tells which case happened only through the log.
            if (!configuration.IsValid)
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(62183) + ConfigurationName + vjruao.xybvff(62217),
                    ConsoleColor.DarkYellow
                );
                return null;
            }

            return configuration;
        }

        /// <summary>
        /// Loads a configuration from file.
        /// </summary>
        public static TConfig LoadFromFile(string path)
        {
            // Taking any path, this entry point skips IsValid; callers that need a valid
            // configuration go through Load or check IsValid themselves.
            if (!File.Exists(path))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(62268) + ConfigurationName + vjruao.xybvff(62258),
                    ConsoleColor.DarkYellow
                );
                return null;
            }

            // The IsEncrypted setting of TConfig picks the reader, not anything in the file, so
            // changing the attribute on a type makes its existing files be read the other way.
            string json = IsEncrypted ? ReadEncryptedFile(path) : ReadFile(path);
            // Both readers return null on an I/O failure, which Parse logs and returns as null.
            ConfigurationBase<TConfig> configuration = Parse(json);
            if (configuration == null) return null;
            if (configuration.IsExpired)
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(62268) + ConfigurationName + vjruao.xybvff(62290),
                    ConsoleColor.DarkYellow
                );
                return null;
            }

            // FilePath is recorded only after the expiry check has passed, so it names the file
            // this instance was read from.
            configuration.FilePath = path;
            return (TConfig)configuration;
        }

        /// <summary>
        /// Saves the configuration file in the default path after updating its checksum and last check date.
        /// </summary>
        public void Save()
        {
            // Without a ProductName there is no file name to build, so nothing is written and no
            // property changes.
            if (string.IsNullOrEmpty(ProductName))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(62335) + ConfigurationName + vjruao.xybvff(62356),
                    ConsoleColor.DarkYellow
                );
                return;
            }

            // Uses FilePrefix, so the file lands at the path that Load(ProductName, FilePrefix)
            // and GetFilePath compute.
            string path = BuildFilePath(ProductName, FilePrefix);
            SaveToFile(path);
        }

        /// <summary>
        /// Saves the configuration file in the specified path after updating its checksum and last check date.
        /// </summary>
        public void SaveToFile(string path)
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(62421) + ConfigurationName + vjruao.xybvff(61462),
                    ConsoleColor.DarkYellow
                );
                return;
            }

            // LastCheck is stamped before ComputeChecksum runs, and both before ToJson, so the
            // checksum and the stored JSON see the new time; these two properties change on the
            // instance even when the write later fails.
            LastCheck = DateTime.UtcNow;
            Checksum = ComputeChecksum();
            string json = ToJson();
            if (string.IsNullOrEmpty(json))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61490) + ConfigurationName + vjruao.xybvff(61509),
                    ConsoleColor.DarkYellow
                );
                return;
            }

            // Encrypted storage goes through WriteEncryptedFile, which opens with FileMode.Create
            // and so replaces any existing file; the plain branch goes through WriteFile, which
            // creates a missing folder first.
            if (IsEncrypted)
            {
                WriteEncryptedFile(json, path);
                FilePath = path;
                return;
            }

            WriteFile(json, path);
            FilePath = path;
        }

        /// <summary>
        /// Parses a configuration from a JSON string.
        /// </summary>
        public static TConfig Parse(string json)
        {
            // Null here is how ReadFile and ReadEncryptedFile signal that reading failed.
            if (json == null)
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61545) + ConfigurationName + vjruao.xybvff(61578),
                    ConsoleColor.DarkYellow
                );
                return null;
            }

            try
            {
                // Deserializes straight into TConfig, so derived properties are filled by the same
                // call and keys absent from the JSON keep their defaults; well-formed JSON holding
                // the literal null yields null without reaching the catch.
                return JsonConvert.DeserializeObject<TConfig>(json);
            }
            catch (Exception exception)
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61545)
                    + ConfigurationName
                    + vjruao.xybvff(61611)
                    + exception.Message
                    + vjruao.xybvff(61647),
                    ConsoleColor.DarkYellow
                );
            }

            return null;
        }

        /// <summary>
        /// Serializes the configuration into a JSON string.
        /// </summary>
        public string ToJson()
        {
            // SerializeObject uses the runtime type, so public properties of the derived class are
            // written too, minus those marked JsonIgnore, on a single line without indentation.
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Deletes every file in the configuration folder.
        /// </summary>
        public static void DeleteAll()
        {
            // The folder does not depend on TConfig, so this removes every file in it, including
            // files of other configuration types and anything else stored there.
            string folder = GetConfigurationFolder();
            if (!Directory.Exists(folder))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61693) + folder + vjruao.xybvff(61736),
                    ConsoleColor.DarkYellow
                );
                return;
            }

            string[] files = Directory.GetFiles(folder);
            for (int index = vjruap.xybvfi(0); index < files.Length; index += vjruap.xybvfi(1))
            {
                string file = files[index];
                // Each deletion has its own try, so a file that cannot be deleted is logged and
                // the loop goes on to the next one.
                try
                {
                    File.Delete(file);
                }
                catch (Exception exception)
                {
                    EvtaLiaware.Logger.Log(
                        vjruao.xybvff(61791)
                        + file
                        + vjruao.xybvff(61817)
                        + exception.Message
                        + vjruao.xybvff(61798),
                        ConsoleColor.DarkYellow
                    );
                }
            }
        }

        /// <summary>
        /// Deletes every configuration file in the configuration folder that matches the expected name.
        /// </summary>
        public static void DeleteAllMatching()
        {
            string folder = GetConfigurationFolder();
            if (!Directory.Exists(folder))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61827) + folder + vjruao.xybvff(61890),
                    ConsoleColor.DarkYellow
                );
                return;
            }

            string[] files = Directory.GetFiles(folder);
            for (int index = vjruap.xybvfi(0); index < files.Length; index += vjruap.xybvfi(1))
            {
                string file = files[index];
                try
                {
                    // Only files ending in the configuration name, a separator string and
                    // FileExtension are removed; the File.Exists test skips entries that vanished
                    // after the folder was listed.
                    if (
                        !File.Exists(file)
                        || !file.EndsWith(ConfigurationName + vjruao.xybvff(60963) + FileExtension)
                    )
                    {
                        continue;
                    }

                    File.Delete(file);
                }
                catch (Exception exception)
                {
                    EvtaLiaware.Logger.Log(
                        vjruao.xybvff(60961)
                        + file
                        + vjruao.xybvff(60995)
                        + exception.Message
                        + vjruao.xybvff(61118),
                        ConsoleColor.DarkYellow
                    );
                }
            }
        }

        /// <summary>
        /// Deletes a specific configuration from the configuration folder.
        /// </summary>
        public static void Delete(string productName, string prefix = "")
        {
            // GetFileName substitutes a fallback for a null product name, but this method refuses
            // null or empty names outright, so it never targets the fallback-named file.
            if (string.IsNullOrEmpty(productName))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61105) + ConfigurationName + vjruao.xybvff(61120),
                    ConsoleColor.DarkYellow
                );
                return;
            }

            string path = BuildFilePath(productName, prefix);
            if (!File.Exists(path))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61170) + path + vjruao.xybvff(61152),
                    ConsoleColor.DarkYellow
                );
                return;
            }

            try
            {
                File.Delete(path);
            }
            catch (Exception exception)
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61201)
                    + path
                    + vjruao.xybvff(61308)
                    + exception.Message
                    + vjruao.xybvff(61285),
                    ConsoleColor.DarkYellow
                );
            }
        }

        /// <summary>
        /// Deletes the current configuration if the <see cref="FilePath"/> property is not null or empty.
        /// </summary>
        public void DeleteCurrent()
        {
            // FilePath is empty on an instance never loaded from or saved to a file, so only such
            // loaded or saved instances can delete their file.
            if (string.IsNullOrEmpty(FilePath))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61342),
                    ConsoleColor.DarkYellow
                );
                return;
            }

            // FilePath is not cleared after a deletion, so a second call finds no file and only
            // logs.
            if (!File.Exists(FilePath))
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61374) + FilePath + vjruao.xybvff(61355),
                    ConsoleColor.DarkYellow
                );
                return;
            }

            try
            {
                File.Delete(FilePath);
            }
            catch (Exception exception)
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(61400)
                    + FilePath
                    + vjruao.xybvff(61409)
                    + exception.Message
                    + vjruao.xybvff(60466),
                    ConsoleColor.DarkYellow
                );
            }
        }

        /// <summary>
        /// Retrieves the path of the folder where the configuration files are supposed to be. The folder might not exist.
        /// </summary>
        private static string GetConfigurationFolder()
        {
            // The argument is a constant, so every TConfig resolves to the same folder;
            // vjrtta.dwfjue decides the location, and nothing here creates it.
            return vjrtta.dwfjue(vjruao.xybvff(60452));
        }

        /// <summary>
        /// Generates the expected name of the configuration file with the extension.
        /// </summary>
        private static string GetFileName(string productName, string prefix)
        {
            // Pieces are joined as [prefix + sep] + product + sep + ConfigurationName + sep +
            // FileExtension, all with one separator string. Prefix "A" and product "P" give A,
            // sep, P, sep, name, sep, extension; an empty prefix drops the first piece, and a null
            // product name is replaced by a fixed fallback string.
            return (string.IsNullOrEmpty(prefix) ? "" : prefix + vjruao.xybvff(60510))
            + (productName ?? vjruao.xybvff(60480))
            + vjruao.xybvff(60510)
            + ConfigurationName
            + vjruao.xybvff(60510)
            + FileExtension;
        }

        /// <summary>
        /// Retrieves the expected path of the configuration file from its product name. The path might or might not exist.
        /// </summary>
        public string GetFilePath()
        {
            // The result can differ from FilePath when ProductName or FilePrefix changed after
            // loading or when the file was loaded through LoadFromFile from another path.
            return BuildFilePath(ProductName, FilePrefix);
        }

        /// <summary>
        /// Retrieves the expected path of the configuration file from its product name. The path might or might not exist.
        /// </summary>
        private static string BuildFilePath(string productName, string prefix)
        {
            // The folder may not exist yet; only WriteFile creates it.
            string folder = GetConfigurationFolder();
            string fileName = GetFileName(productName, prefix);
            return Path.Combine(folder, fileName);
        }

        /// <summary>
        /// Loads a configuration from a separate encrypted external file.
        /// </summary>
        private static string ReadEncryptedFile(string path)
        {
            try
            {
                using FileStream stream = new FileStream(
                    path,
                    FileMode.Open
                );
                // The buffer is sized from the file length and filled by one Read call before
                // vjrtta.dwfjuo turns the bytes into JSON text; any exception is logged and
                // becomes null, which Parse then reports.
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, vjruap.xybvfi(0), buffer.Length);
                return vjrtta.dwfjuo(buffer);
            }
            catch (Exception exception)
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(60622)
                    + ConfigurationName
                    + vjruao.xybvff(60657)
                    + exception.Message
                    + vjruao.xybvff(60672),
                    ConsoleColor.DarkYellow
                );
            }

            return null;
        }

        /// <summary>
        /// Loads a configuration from a separate external file.
        /// </summary>
        private static string ReadFile(string path)
        {
            try
            {
                // File.ReadAllText honours a byte order mark and otherwise reads UTF-8; a failure
                // is logged and becomes null.
                return File.ReadAllText(path);
            }
            catch (Exception exception)
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(60727)
                    + ConfigurationName
                    + vjruao.xybvff(60753)
                    + exception.Message
                    + vjruao.xybvff(60768),
                    ConsoleColor.DarkYellow
                );
            }

            return null;
        }

        /// <summary>
        /// Saves a configuration in a separate external file with encryption.
        /// </summary>
        private static void WriteEncryptedFile(string json, string path)
        {
            // Conversion to bytes happens outside the try, so an exception from vjrtta.dwfjum
            // reaches the caller of SaveToFile instead of being logged here.
            byte[] data = vjrtta.dwfjum(json);
            try
            {
                using FileStream stream = new FileStream(
                    path,
                    FileMode.Create
                );
                stream.Write(data, vjruap.xybvfi(0), data.Length);
            }
            catch (Exception exception)
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(60823)
                    + path
                    + vjruao.xybvff(60839)
                    + exception.Message
                    + vjruao.xybvff(60921),
                    ConsoleColor.DarkYellow
                );
            }
        }

        /// <summary>
        /// Saves a configuration in a separate external file as plain text.
        /// </summary>
        private void WriteFile(string json, string path)
        {
            try
            {
                // Path.GetDirectoryName is empty for a bare file name, in which case nothing is
                // created and File.WriteAllText, which overwrites any existing file, writes
                // relative to the current directory.
                string directory = Path.GetDirectoryName(path);
                if (
                    !string.IsNullOrEmpty(directory)
                    && !Directory.Exists(directory)
                )
                    Directory.CreateDirectory(directory);
                File.WriteAllText(path, json);
            }
            catch (Exception exception)
            {
                EvtaLiaware.Logger.Log(
                    vjruao.xybvff(60904)
                    + path
                    + vjruao.xybvff(59908)
                    + exception.Message
                    + vjruao.xybvff(59949),
                    ConsoleColor.DarkYellow
                );
            }
        }
    }
}
