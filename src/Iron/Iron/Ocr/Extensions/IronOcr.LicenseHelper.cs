/*
 * Supplies the fixed values a license alias lookup reads: the assembly holding the OCR input type,
 * a build time, and identifier, name, documentation and assembly-name strings.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class LicenseAliasHelper : ILicenseAliasHelper
    {
        public Assembly EvtaLiawareProductAssembly => typeof(IronOcr.OcrInput).Assembly;

        /// <summary>
        /// Builds a new license helper on every read, so the build time is fetched anew each
        /// access.
        /// </summary>
        public DateTime BuildTime => new IronOcr.IronOcrLicenseHelper().GetBuildTime();

        public string Identifier => "Iron.Ocr.LicenseAliasHelper";

        public string ProductName => "IronOCR";

        public string DocumentationPath => "https://evtaliaware.com/csharp/ocr/";

        public string LicenseKeysDocumentationPath => "https://evtaliaware.com/csharp/ocr/get-product-support/";

        public string UniqueAssemblyName => "IronOcr";
    }
}
