/*
 * Looks up settings for a calling assembly, mainly by checking the known XML config file names
 * first in the assembly's parent folder and then in its own folder. The reads go through a
 * ConfigFileAccess created by the default constructor. Private helpers report whether a key was
 * found in the assembly config, a custom file chosen at construction, or an environment variable.
 */
using System;
using System.IO;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class ConfigFileSettings
    {
        readonly IConfigFileAccess ConfigFileAccess;
        /// <summary>
        /// Stays null unless the two-argument constructor is used; IsKeyFoundInLocalConfig then
        /// finds nothing.
        /// </summary>
        readonly string SettingsFileName;
        readonly ConfigFileType? SettingsFileType;

        public ConfigFileSettings()
        {
            ConfigFileAccess = new ConfigFileAccess();
        }

        /// <summary>
        /// Use this constructor if you need to specify the a custom configuration file name and format.
        /// </summary>
        public ConfigFileSettings(string settingsFileName, ConfigFileType settingsFileType) : this()
        {
            SettingsFileName = settingsFileName;
            SettingsFileType = settingsFileType;
        }

        /// <summary>
        /// Get a configuration setting by its key, searching the known config files in the caller's folder and its parent.
        /// </summary>
        /// <param name="caller">The calling assembly.</param>
        public string FindConfigValue(string key, Assembly caller)
        {
            var parent =
                new DirectoryInfo(Path.GetDirectoryName(caller.Location)).Parent;
            var parentFullName = parent.FullName;

            string value ="";

            // The parent folder is checked before the assembly's own folder, so a value there
            // takes precedence.
            foreach (var configXmlFileName in ConfigFileTypes.XmlFileNames)
                if (IsKeyFoundInXmlFile(key, parentFullName, configXmlFileName, out value))
                    return value;

            foreach (var configXmlFileName in ConfigFileTypes.XmlFileNames)
                if (IsKeyFoundInXmlFile(key, new DirectoryInfo(Path.GetDirectoryName(caller.Location)).FullName, configXmlFileName, out value))
                    return value;

            // Reached only when nothing was found; value is then "" or null from the last file
            // read.
            return value;
        }

        /// <summary>
        /// Despite the parameter name, the first argument can be any folder; the second call passes
        /// the caller's own folder.
        /// </summary>
        bool IsKeyFoundInXmlFile(string key, string parentFullName, string configXmlFileName, out string value)
        {
            value = "";
            if (File.Exists(Path.Combine(parentFullName, configXmlFileName)))
                value = ConfigFileAccess.PullValueFromConfigFile(key, Path.Combine(parentFullName, configXmlFileName), ConfigFileType.Xml);
            return string.IsNullOrEmpty(value) is false;
        }

        bool IsKeyFoundInAssembly(string key, Assembly caller, out string value)
        {
            // Falls back to the folder search when the assembly lookup gives an empty value.
            value = ConfigFileAccess.PullValueFromAssembly(key, caller);
            if (string.IsNullOrEmpty(value))
                value = FindConfigValue(key, caller);
            return string.IsNullOrEmpty(value) is false;
        }

        bool IsKeyFoundInLocalConfig(string key, out string value)
        {
            value = "";
            // Both fields must be set, which happens only through the two-argument constructor.
            if (SettingsFileName != null && SettingsFileType != null)
                value = ConfigFileAccess.PullValueFromConfigFile(key, SettingsFileName, SettingsFileType.GetValueOrDefault());
            return string.IsNullOrEmpty(value) is false;
        }

        bool IsKeyFoundInEnvironmentVariable(string key, out string value)
        {
            value = "";
            if (string.IsNullOrWhiteSpace(value))
                value = Environment.GetEnvironmentVariable(key);

            return string.IsNullOrEmpty(value) is false;
        }
    }
}
