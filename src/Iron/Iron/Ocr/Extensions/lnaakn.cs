/*
 * Supplies fixed product metadata through lnaalw: the assembly comes from OcrInput's type, the
 * build time is computed per read, and the rest are constant strings.
 */
using System;
using System.Reflection;

namespace Iron.Ocr.Extensions
{
    internal class lnaakn : lnaalw
    {
        public Assembly witowe => typeof(IronOcr.OcrInput).Assembly;
        /// <summary>
        /// Each read creates a new license helper and calls it again, so the value is not cached.
        /// </summary>
        public DateTime witowf => new IronOcr.IronOcrLicenseHelper().GetBuildTime();
        public string witowg => ("Copyright © 2026 Contoso Labs");
        public string witowh => ("Contoso Labs");
        public string witowi => ("2026");
        public string witowj => ("IronOcr");
        public string witowk => ("A dotnet OCR library");
        public string witowl => ("2026.3.3.0");
        public string witowm => ("2026.3.3.0");
        public string witown => ("2026.3.3.0");
        public string witowo => ("2026.03.03.0");
        public string witowp => ("IronOcr");
    }
}
