/*
 * Implements tetiug with read-only descriptive properties. Only the assembly and build-time
 * properties are computed; the rest return fixed string literals.
 */
using System;
using System.Reflection;
using IronOcr;

namespace Iron.Ocr.Extensions
{
    internal class tetisx : tetiug
    {
		#region Fields
		
        /// <summary>
        /// Returns the assembly that defines OcrInput.
        /// </summary>
        public Assembly wktuwj => typeof(IronOcr.OcrInput).Assembly;
        /// <summary>
        /// Expression-bodied, so every read creates a new helper and fetches the build time again.
        /// </summary>
        public DateTime wktuwk => new IronOcrLicenseHelper().GetBuildTime();
        public string wktuwl => "2026.7.2.0";
        public string wktuwm => ".NETStandard,Version=v2.0";
        public string wktuwn => "Microsoft Windows 10.0.22621";
        public string wktuwo => "Iron Software";
        public string wktuwp => "IronOCR";
        public string wktuwq => "10";
        public string wktuwr => "IronOcr nuget package";
        public string wktuws => "EvtaLiaware.Tesseract";
        public string wktuwt => "https://evtaliaware.com/csharp/ocr/licensing/csharp/";
        public string wktuwu => "2026-07-02";
		
        #endregion
    }
}
