/*
 * Supplies fixed Windows and Linux x64 path names for Tesseract 4 to the BaseVersionFactory
 * deployment base, alongside TesseractDeployment5.
 */
using EvtaLiaware.Deployment;
namespace Iron.Ocr.Extensions
{
    #pragma warning disable
    internal class TesseractDeploymentLegacy : BaseVersionFactory
    {
        public override string GetWindowsPath()
        {
            return "Iron.Ocr.Tesseract4.2023.8.1";
        }

        public override string GetLinuxPath()
        {
            return "Iron.Tesseract.Linux.x64.4.2023.8.2";
        }

    }
}
