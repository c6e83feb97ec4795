/*
 * Plain data holder with a settable request ID, two version strings, a page count, an encryption
 * key and a result.
 */
namespace Iron.Ocr.Extensions
{
    public class IronOcr
    {
        public string RequestID { get; set; }

        public string IronOCRVersion { get; set; }

        public int PageCount { get; set; }

        public string TesseractVersion { get; set; }

        public string EncryptionKey { get; set; }

        public string Result { get; set; }
    }
}
