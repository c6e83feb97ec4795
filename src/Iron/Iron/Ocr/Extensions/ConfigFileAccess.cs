/*
 * Reads one setting by key from XML config files, JSON files, or the running application's
 * configuration. PullValueFromConfigFile picks the XML or JSON reader by file type. The other
 * helpers try fixed XML file names, the application's appSettings, an opened exe configuration, or
 * every .config or .json file found under three folders, and stop at the first non-blank value.
 * Each helper reports success as a bool and hands the value back through an out parameter. The
 * readers catch and log exceptions, so a failed read looks like a missing value to the caller.
 */
using EvtaLiaware;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Microsoft.Extensions.Configuration;
using ConfigurationManager = System.Configuration.ConfigurationManager;

namespace Iron.Ocr.Extensions
{
    internal class ConfigFileAccess : IConfigFileAccess
    {
        /// <summary>
        /// The XML reader gives "" for an absent key, while the JSON reader gives null
        /// (GetValue&lt;string&gt; returns default). An enum value outside Json and Xml also yields
        /// "".
        /// </summary>
        public string PullValueFromConfigFile(string key, string configFilePath, ConfigFileType configFileType)
        {
            switch (configFileType)
            {
                case ConfigFileType.Json:
                    return PullValueFromJsonConfig(key, configFilePath);
                case ConfigFileType.Xml:
                    return PullValueFromXmlConfig(key, configFilePath);
                default:
                    return "";
            }
        }

        /// <summary>
        /// The names in XmlFileNames have no folder, so File.Exists and the XML reader resolve them
        /// against the current working directory. List order sets priority, and the first file with
        /// a non-blank value wins.
        /// </summary>
        bool PullValueFromKnownFiles(string key, out string value)
        {
            value = null;

            foreach (var fileName in ConfigFileTypes.XmlFileNames)
                if (File.Exists(fileName))
                {
                    value = PullValueFromConfigFile(key, fileName, ConfigFileType.Xml);
                    if (!string.IsNullOrWhiteSpace(value)) return true;
                }

            // Reached only when no file gave a non-blank value, so this is false; value may still
            // hold the blank or null result of the last file read.
            return string.IsNullOrWhiteSpace(value) is false;
        }

        /// <summary>
        /// Reads appSettings of the running application's own config through ConfigurationManager;
        /// a failure to load that config is logged as a warning and treated as not found.
        /// </summary>
        bool PullValueFromVsConfig(string key, out string value)
        {
            value = null;

            try
            {
                value = ConfigurationManager.AppSettings[key];
                if (!string.IsNullOrWhiteSpace(value)) return true;
            }
            catch (Exception exc)
            {
                Logger.Log($"Exception raised trying to get {key} from App.config file: {exc.Message}", ConsoleColor.DarkYellow);
            }

            return string.IsNullOrWhiteSpace(value) is false;
        }

        /// <summary>
        /// With an assembly and level None, opens the config that belongs to that assembly's file
        /// (for example X.dll opens X.dll.config). Otherwise it opens the running exe's config at
        /// the given user level. If appSettings lacks the key, it scans the file's raw XML and then
        /// the application's appSettings.
        /// </summary>
        bool PullValueFromAssemblyConfig(string key, Assembly assembly, ConfigurationUserLevel configurationUserLevel, out string value)
        {
            value = null;

            try
            {
                var cfg = assembly != null && configurationUserLevel == ConfigurationUserLevel.None ? ConfigurationManager.OpenExeConfiguration(assembly.Location) : ConfigurationManager.OpenExeConfiguration(configurationUserLevel);

                if (cfg is null)
                    return false;

                var settings = cfg?.AppSettings;

				if (settings is null)
					return false;

                // Keys are compared with string ==, so the match is exact, ordinal and
                // case-sensitive.
                value = settings?.Settings?.OfType<KeyValueConfigurationElement>().SingleOrDefault(x => x.Key == key)?.Value;

                if (!string.IsNullOrEmpty(value))
                    return true;

                // The raw scan matches any add element with this key anywhere in the file, not
                // just those inside appSettings.
                value = PullValueFromXmlConfig(key, cfg.FilePath) ?? ConfigurationManager.AppSettings[key];
            }
            catch (Exception exc)
            {
                Logger.Log($"Exception raised trying to get {key} from binary config file: {exc.Message}", ConsoleColor.DarkYellow);
            }

            return string.IsNullOrWhiteSpace(value) is false;
        }

        /// <summary>
        /// Tries every .config file found under the caller's folder, then the current directory,
        /// then the base directory, and returns the first non-blank value. When these roots
        /// overlap, a file can be read more than once.
        /// </summary>
        bool PullRespresh(string key, Assembly caller, out string value)
        {
            value = "";

            try
            {
                var respreshFilePaths = new List<string>();

                // With no candidate files, nothing is read and the result is false with value "".
                if (GetRespreshFilePaths(ConfigFileType.Xml, caller, out respreshFilePaths) is false)
                    return false;

                foreach (var filePath in respreshFilePaths)
                {
                    value = PullValueFromXmlConfig(key, filePath);
                    if (!string.IsNullOrWhiteSpace(value)) return true;
                }
            }
            catch (Exception exc)
            {
                Logger.Log($"Exception raised trying to get {key} from config: {exc.Message}", ConsoleColor.DarkYellow);
            }

            return string.IsNullOrWhiteSpace(value) is false;
        }

        /// <summary>
        /// Same search as PullRespresh, but over .json files read through the JSON reader.
        /// </summary>
        bool PullValueFromDll(string key, Assembly caller, out string value)
        {
            value = "";

            try
            {
                var configFilePaths = new List<string>();

                if (GetRespreshFilePaths(ConfigFileType.Json, caller, out configFilePaths) is false)
                    return false;

                foreach (var filePath in configFilePaths)
                {
                    value = PullValueFromJsonConfig(key, filePath);
                    if (!string.IsNullOrWhiteSpace(value)) return true;
                }
            }
            catch (Exception exc)
            {
                Logger.Log($"Exception raised trying to get {key} from config: {exc.Message}", ConsoleColor.DarkYellow);
            }

            return string.IsNullOrWhiteSpace(value) is false;
        }

        /// <summary>
        /// Searches all subfolders of each root. The pattern comes from the type: Xml gives
        /// "*.config" and Json gives "*.json". Errors from a missing or unreadable folder propagate
        /// to the caller, which logs them.
        /// </summary>
        static bool GetRespreshFilePaths(ConfigFileType configFileType, Assembly caller, out List<string> filePaths)
        {
            filePaths = new List<string>();
            filePaths.AddRange(Directory.EnumerateFiles(Path.GetDirectoryName(caller.Location), $"*.{ConfigFileTypes.ExtensionsTypes.GetExtension(configFileType)}", SearchOption.AllDirectories));
            filePaths.AddRange(Directory.EnumerateFiles(Directory.GetCurrentDirectory(), $"*.{ConfigFileTypes.ExtensionsTypes.GetExtension(configFileType)}", SearchOption.AllDirectories));
            filePaths.AddRange(Directory.EnumerateFiles(AppDomain.CurrentDomain.BaseDirectory, $"*.{ConfigFileTypes.ExtensionsTypes.GetExtension(configFileType)}", SearchOption.AllDirectories));

            return filePaths.Count() > 0;
        }

        /// <summary>
        /// Builds a fresh configuration from this single file on each call. Keys follow
        /// Microsoft.Extensions.Configuration rules, so "A:B" reads B nested inside A. A missing
        /// file returns "" without building anything.
        /// </summary>
        static string PullValueFromJsonConfig(string key, string configFilePath)
        {
            var result = "";

            try
            {
                if (File.Exists(configFilePath))
                {
                    IConfigurationRoot config = new ConfigurationBuilder().AddJsonFile(configFilePath).Build();

                    result = config.GetValue<string>(key);
                }
            }
            catch (Exception exc)
            {
                // Read errors are only logged in the All logging mode; otherwise they are silent
                // and the result stays "".
                if (Logger.LoggingMode == Logger.LoggingModes.All)
                    Logger.Log($"Unable to get value for key: {key} from {configFilePath}: {exc.Message}", ConsoleColor.DarkYellow);
            }

            return result;
        }

        /// <summary>
        /// Streams the whole document and checks each node named add at any depth. The loop keeps
        /// going after a match, so the last matching add wins. GetAttribute returns null when the
        /// value attribute is absent.
        /// </summary>
        static string PullValueFromXmlConfig(string key, string configFilePath)
        {
            var result = "";
            // A blank path returns "" before XmlReader.Create, which would otherwise throw.
            if (string.IsNullOrWhiteSpace(configFilePath)) return result;

            try
            {
                using XmlReader xmlReader = XmlReader.Create(configFilePath);

                while (xmlReader.Read())
                    if (xmlReader.Name.Equals("add"))
                    {
                        var xmlkey = xmlReader.GetAttribute("key");
                        if (xmlkey == key)
                            result = xmlReader.GetAttribute("value");
                    }
            }
            catch (Exception exc)
            {
                if (Logger.LoggingMode == Logger.LoggingModes.All)
                    Logger.Log($"Unable to get value for key '{key}' from file '{configFilePath}': {exc.Message}", ConsoleColor.DarkYellow);
            }

            return result;
        }
    }
}
