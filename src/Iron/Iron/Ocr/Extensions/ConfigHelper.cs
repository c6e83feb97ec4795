/*
 * Resolves configuration values by key from several sources: JSON files found in, or one level
 * above, an assembly's folder, a caller-supplied file of a given oxyimn kind, the assembly-based
 * lookup of the oxyimo reader, and environment variables. Each lookup helper reports success only
 * when it produces a non-empty string, so an empty value counts the same as a missing key. The
 * XmlReadWriter held in xmlReadWriter does all file parsing, and the two-argument constructor
 * chains to this() so the reader exists in both constructors.
 */
using System;
using System.IO;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class ConfigHelper
    {
        private readonly oxyimo xmlReadWriter;
        private readonly string file;
        /// <summary>
        /// file and fileType stay null under the parameterless constructor, which makes
        /// TryReadConfigWithFile always return false.
        /// </summary>
        private readonly oxyimn? fileType;

        public ConfigHelper()
        {
            xmlReadWriter = new XmlReadWriter();
        }
        public ConfigHelper(string file, oxyimn fileType) : this()
        {
            this.file = file;
            this.fileType = fileType;
        }

        /// <summary>
        /// Searches the parent of the assembly's folder before the folder itself. In each folder it
        /// tries ConfigurationHelpers.ConfigFileNames in order and reads every existing match as
        /// JSON, and the first non-empty value wins. With an assembly at /app/bin/x.dll,
        /// /app/appsettings.json is tried before /app/bin/appsettings.json. Returns an empty string
        /// when nothing matches.
        /// </summary>
        public string ReadConfigFile(string key, Assembly assembly)
        {
            DirectoryInfo directhory = new(Path.GetDirectoryName(assembly.Location)!);
            string directory = directhory.Parent!.FullName;
            string value = "";

            foreach (string relativeFilepath in ConfigurationHelpers.ConfigFileNames)
            {
                if (ReadConfigFileUsingFilePath(key, directory, relativeFilepath, out value))
                    return value;
            }

            foreach (string relativeFilepath in ConfigurationHelpers.ConfigFileNames)
            {
                if (ReadConfigFileUsingFilePath(key, directhory.FullName, relativeFilepath, out value))
                    return value;
            }

            return value;
        }

        private bool ReadConfigFileUsingFilePath(string key, string directory, string relativeFilepath, out string value)
        {
            value = "";
            if (File.Exists(Path.Combine(directory, relativeFilepath)))
                value = xmlReadWriter.ReadValue(key, Path.Combine(directory, relativeFilepath), oxyimn.Json);

            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Tries the reader's assembly-based lookup first, and uses the folder search in
        /// ReadConfigFile only when that gives null or empty.
        /// </summary>
        private bool TryReadConfigUsingLibrary(string key, Assembly assembly, out string value)
        {
            value = xmlReadWriter.ReadValue(key, assembly);

            if (string.IsNullOrEmpty(value))
                value = ReadConfigFile(key, assembly);

            return !string.IsNullOrEmpty(value);
        }

        private bool TryReadConfigWithFile(string key, out string value)
        {
            value = "";

            if (file != null && fileType.HasValue)
                value = xmlReadWriter.ReadValue(key, file, fileType.Value);

            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// The key doubles as the environment variable name, and an unset or empty variable counts
        /// as not found.
        /// </summary>
        private bool TryReadConfigWithEnv(string key, out string value)
        {
            value = "";
            if (string.IsNullOrWhiteSpace(value))
                value = Environment.GetEnvironmentVariable(key);

            return !string.IsNullOrEmpty(value);
        }
    }
}
