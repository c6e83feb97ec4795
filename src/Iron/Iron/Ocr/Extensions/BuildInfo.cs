/*
 * Supplies fixed product metadata for IBuildInfo, taking the source assembly from OcrInput's
 * assembly and the build date from a new license helper on every read.
 */
using IronOcr;
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
#pragma warning disable
    internal class BuildInfo : IBuildInfo
    {
        public Assembly SourceAssembly => typeof(OcrInput).Assembly;

        public DateTime BuildDate => new IronOcrLicenseHelper().GetBuildTime();

        public string DisplayName => "IronOcr";

        public string PublishPackageId => "IronOcr";

        public string ProductIdentifier => "Iron.Ocr";

        public string ProductName => "Iron OCR";
    }
}
