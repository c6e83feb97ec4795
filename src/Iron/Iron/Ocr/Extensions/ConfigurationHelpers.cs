/*
 * Holds the fixed list of configuration file names, which are searched in order, and maps oxyimn
 * kinds to the extension used in config file search patterns.
 */
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal static class ConfigurationHelpers
    {
        public static List<string> ConfigFileNames { get => configFileNames; }

        /// <summary>
        /// Order matters, because readers stop at the first file that yields a value. The getter
        /// returns this same list instance, so a change made through it affects every later search.
        /// </summary>
        private static readonly List<string> configFileNames = new() { "appsettings.json", "app.json", "config.json", "config" };

        public static class FileTypesHelper
        {
            public const string config = "config";
            public const string json = "json";

            /// <summary>
            /// Json maps to "json" and Xml to "config". Any other value yields null, which
            /// concatenates as an empty string in a search pattern.
            /// </summary>
            public static string WrapIronDeployFileTypes(oxyimn fileType)
            {
                return fileType switch
                {
                    oxyimn.Json => "json",
                    oxyimn.Xml => "config",
                    _ => default,
                };
            }
        }
    }
}
