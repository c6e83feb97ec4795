/*
 * Implements the file-reading side of XmlReadWriter. It looks up a single key in JSON files
 * through Microsoft.Extensions.Configuration, in XML files by scanning add elements, in the
 * process app settings, and in .config.json or .config.config files found by a recursive search
 * under the assembly folder, the current directory and the application base directory. The Try
 * helpers return true only for a non-blank value and catch and log their own exceptions. ReadValue
 * dispatches on oxyimn to the two low-level finders, which swallow parse errors and log them only
 * in Debug logging mode.
 */
using EvtaLiaware;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Iron.Ocr.Extensions
{
    internal partial class XmlReadWriter : oxyimo
    {
        /// <summary>
        /// An unrecognised oxyimn value gives an empty string rather than an exception.
        /// </summary>
        public string ReadValue(string key, string file, oxyimn fileType)
        {
            if (fileType == oxyimn.Json)
            {
                return FindKeyInJson(key, file);
            }
            else if (fileType == oxyimn.Xml)
            {
                return FindKeyInXml2(key, file);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The names are relative, so File.Exists and the read resolve them against the current
        /// working directory. Every existing file is read as JSON, including the plain "config"
        /// entry, and the first non-blank value wins.
        /// </summary>
        private bool TryReadConfigFileNames(string key, out string? value)
        {
            value = null;
            foreach (var name in ConfigurationHelpers.ConfigFileNames)
            {
                if (File.Exists(name))
                {
                    value = ReadValue(key, name, oxyimn.Json);
                    if (!string.IsNullOrWhiteSpace(value)) return true;
                }
            }
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Any exception from reading app settings is logged and treated as not found.
        /// </summary>
        private bool TryReadAppSettings(string key, out string? value)
        {
            value = null;
            try
            {
                value = ConfigurationManager.AppSettings[key];
                if (!string.IsNullOrWhiteSpace(value)) return true;
            }
            catch (Exception ex)
            {
                Logger.Log("ReadValue(key: " + key + ") exception: " + ex.Message, ConsoleColor.DarkYellow);
            }
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Searches each of the three roots recursively for names ending in .config.json or
        /// .config.config. Overlapping roots, such as a current directory equal to the base
        /// directory, add the same file more than once, so it may be read again. Enumeration
        /// exceptions propagate to the catch blocks of the callers.
        /// </summary>
        private static bool GetConfigurationsPath(oxyimn fileType, Assembly assembly, out System.Collections.Generic.List<string> configNames)
        {
            configNames = new System.Collections.Generic.List<string>();
            configNames.AddRange(Directory.EnumerateFiles(Path.GetDirectoryName(assembly.Location)!, "*.config." +
                            ConfigurationHelpers.FileTypesHelper.WrapIronDeployFileTypes(fileType), SearchOption.AllDirectories));

            configNames.AddRange(Directory.EnumerateFiles(Directory.GetCurrentDirectory(), "*.config." +
                            ConfigurationHelpers.FileTypesHelper.WrapIronDeployFileTypes(fileType), SearchOption.AllDirectories));

            configNames.AddRange(Directory.EnumerateFiles(AppDomain.CurrentDomain.BaseDirectory, "*.config." +
                            ConfigurationHelpers.FileTypesHelper.WrapIronDeployFileTypes(fileType), SearchOption.AllDirectories));

            return configNames != null && configNames.Count() > 0;
        }

        private bool TryReadConfigFileSettingsKey(string key, Assembly? assembly, ConfigurationUserLevel userLevel, out string? value)
        {
            value = null;

            try
            {
                // With an assembly and ConfigurationUserLevel.None, this opens the configuration
                // beside that assembly; otherwise it opens the running executable's configuration
                // at the given user level.
                System.Configuration.Configuration? appExe = assembly != null && userLevel == ConfigurationUserLevel.None
                    ? ConfigurationManager.OpenExeConfiguration(assembly.Location)
                    : ConfigurationManager.OpenExeConfiguration(userLevel);

                if (appExe == null) return false;

                var appSettings = appExe?.AppSettings;

                if (appSettings == null) return false;

                // Looks for a single element whose key matches exactly and case-sensitively; any
                // exception raised here is handled by the catch below.
                value = appSettings?.Settings?.OfType<KeyValueConfigurationElement>()?.SingleOrDefault(e => e.Key == key)?.Value;

                if (!string.IsNullOrEmpty(value)) return true;

                // When the parsed settings lack the key, the raw config file is scanned for an add
                // element with that key.
                value = FindKeyInXml2(key, appExe?.FilePath) ?? ConfigurationManager.AppSettings[key];

            }
            catch (Exception ex)
            {
                Logger.Log("ReadValue(ConfigHelper=> key: " + key + ") exception: " + ex.Message, ConsoleColor.DarkYellow);
            }

            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Checks .config.config files in discovery order and stops at the first one with a
        /// non-blank value. When the search finds no files, it returns false at once.
        /// </summary>
        private bool TryReadDefaultConfigPath(string key, Assembly assembly, out string value)
        {
            value = "";
            try
            {
                if (!GetConfigurationsPath(oxyimn.Xml, assembly, out List<string> configNames))
                    return false;
                foreach (var name in configNames)
                {
                    value = FindKeyInXml2(key, name);
                    if (!string.IsNullOrWhiteSpace(value)) return true;
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ReadValue(key: " + key + " xml path) exception: " + ex.Message, ConsoleColor.DarkYellow);
            }
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Works like TryReadDefaultConfigPath, but over .config.json files read as JSON.
        /// </summary>
        private bool TryReadJsonConfigPath(string key, Assembly assembly, out string value)
        {
            value = "";
            try
            {
                if (!GetConfigurationsPath(oxyimn.Json, assembly, out List<string> configNames))
                    return false;
                foreach (var name in configNames)
                {
                    value = FindKeyInJson(key, name);
                    if (!string.IsNullOrWhiteSpace(value)) return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ReadValue(key: " + key + " json path) exception: " + ex.Message, ConsoleColor.DarkYellow);
            }
            return !string.IsNullOrWhiteSpace(value);
        }

        private static string FindKeyInJson(string key, string file)
        {
            string value = "";
            try
            {
                if (File.Exists(file))
                {
                    // Keys follow configuration path syntax, so "A:B" reads "x" from
                    // {"A":{"B":"x"}}. A missing key makes GetValue return null, which is passed
                    // back unchanged.
                    IConfigurationBuilder builder = new ConfigurationBuilder().AddJsonFile(file);

                    IConfigurationRoot configuration = builder.Build();
                    value = configuration.GetValue<string>(key);
                }
            }
            catch (Exception ex)
            {
                // Malformed JSON or an unreadable file leaves the empty string, and the error is
                // reported only in Debug logging mode.
                if (Logger.LoggingMode == LoggingModes.Debug)
                {
                    Logger.Log("Attempts to find key (key: " + key + ") on file (File: " + file + ") threw an exception: " + ex.Message, ConsoleColor.White);
                }
            }

            return value!;
        }

        private static string FindKeyInXml2(string key, string? path)
        {
            string value = "";
            // A null or blank path returns the empty string without opening anything.
            if (string.IsNullOrWhiteSpace(path)) return value!;

            try
            {
                using var reader = XmlReader.Create(path!);
                // Reads the whole document and matches add elements at any depth. Later matches
                // overwrite earlier ones, so for value="1" followed by value="2" under the same
                // key, the result is "2". A match without a value attribute yields null.
                while (reader.Read())
                {
                    if (reader.Name.Equals("add"))
                    {
                        var sKey = reader.GetAttribute("key");
                        if (sKey == key)
                            value = reader.GetAttribute("value");
                    }
                }
            }
            catch (Exception ex)
            {
                // When a parse error occurs part way through, any value found before it is kept.
                if (Logger.LoggingMode == LoggingModes.Debug)
                {
                    Logger.Log("Attempts to find key (key: " + key + ") on file (File: " + path + ") threw an exception: " + ex.Message, ConsoleColor.White);
                }
            }

            return value!;
        }
    }
}
