/*
 * Defines the two config formats and the fixed XML file names searched in list order. It also maps
 * each format to the file extension used to build search patterns such as "*.config".
 */
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal enum ConfigFileType
    {
        Json,
        Xml
    }

    internal static class ConfigFileTypes
    {
        /// <summary>
        /// Returns the same list instance every time, so its order is the search order for every
        /// caller.
        /// </summary>
        public static List<string> XmlFileNames
        {
            get { return _xmlFileNames; }
        }

        static readonly System.Collections.Generic.List<string>
            _xmlFileNames = new System.Collections.Generic.List<string> { "ironpdf.config.xml", "IronPdf.Four.dll.config", "IronPdf.dll.config", "IronPdf.Iron.Pdf.dll.config" };

        public static class ExtensionsTypes
        {
            public const string Config = "config";
            public const string Json = "json";

            /// <summary>
            /// Xml maps to "config" and Json to "json"; any other value gives null.
            /// </summary>
            public static string GetExtension(ConfigFileType configFileExtension)
            {
                switch (configFileExtension)
                {
                    case ConfigFileType.Xml:
                        return Config;
                    case ConfigFileType.Json:
                        return Json;
                    default:
                        return null;
                }
            }
        }
    }
}
