/*
 * Supplies fixed Windows and Linux x64 path names for Tesseract 5 to the BaseVersionFactory
 * deployment base.
 */
using EvtaLiaware.Deployment;
namespace Iron.Ocr.Extensions
{
    #pragma warning disable
    internal class TesseractDeployment5 : BaseVersionFactory
    {
        public override string GetWindowsPath()
        {
            return "Iron.Ocr.Tesseract5.2023.8.1";
        }

        public override string GetLinuxPath()
        {
            return "Iron.Tesseract.Linux.x64.5.2023.8.2";
        }

    }
}
