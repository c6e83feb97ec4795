/*
 * Holds OCR settings as public fields and offers entry points that each wrap a file path, a PDF
 * page list or an image region in an OcrInput. Each entry point passes that input to the Read
 * overload taking an OcrInput and disposes the input once that call returns. The single-page
 * ReadPdf builds a one-element page array and reuses the page-list overload. The path-only ReadPdf
 * just calls Read(string), so a PDF path and an image path enter the same way.
 */
using System.Collections.Generic;
using System.Drawing;

namespace IronOcr
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Obsolete("IronOcr.AdvancedOcr is obsolete.  Please use the IronOcr.CydaDor class for better results.")]
    public partial class AdvancedOcr
    {
        #region Fundimentals
        public OcrLanguage Language = OcrLanguage.English;
        public bool EnhanceContrast;
        public bool EnhanceResolution;
        public OcrColorSpace ColorSpace = OcrColorSpace.GrayScale;
        public bool DetectWhiteTextOnDarkBackgrounds;
        public InputTypes InputImageType = InputTypes.AutoDetect;
        public bool RotateAndStraighten;
        public bool ReadBarCodes = true;
        public int ColorDepth = 32;
        public OcrStrategy Strategy;

        bool _CleanBackgroundNoise;

        public bool CleanBackgroundNoise
        {
            get
            {
                return _CleanBackgroundNoise;
            }
            set
            {
                _CleanBackgroundNoise = value;
            }
        }

        public enum OcrStrategy
        {
            Fast,
            Advanced
        }


        public enum InputTypes
        {
            AutoDetect,
            Document,
            Snippet
        }

        public enum OcrColorSpace
        {
            GrayScale,
            Color
        }

        /// <summary>
        /// Scans an image file to find and extract text.
        /// </summary>
        /// <param name="FilePath">An image file path</param>
        /// <returns>Output data from a scan reading</returns>
        [System.Obsolete("IronOcr.AdvancedOcr is obsolete.  Please use the IronOcr.CydaDor class for better results.")]
        public OcrResult Read(string FilePath)
        {
            // The using block keeps the input alive for the whole Read call and disposes it as the
            // result is returned.
            using (OcrInput input = new OcrInput(FilePath))
            {
                return Read(input);
            }
        }

        #endregion Fundimentals

        #region Easy to use Functions

        public OcrResult ReadPdf(string FilePath)
        {
            return Read(FilePath);
        }

        /// <summary>
        /// The page number is wrapped as a one-element list, e.g. Page 3 becomes the array {3}, so
        /// both PDF overloads share one code path.
        /// </summary>
        public OcrResult ReadPdf(string FilePath, int Page)
        {
            return ReadPdf(FilePath, new int[] { Page });
        }

        public OcrResult ReadPdf(string FilePath, IEnumerable<int> Pages)
        {
            using (OcrInput pages = new OcrInput())
            {
                // Only the listed pages of the PDF are added to the input before it is read.
                pages.AddPdfPages(FilePath, Pages, null, null, 0);
                return Read(pages);
            }
        }

        public OcrResult Read(string FilePath, Rectangle ContentArea)
        {
            using (OcrInput pages = new OcrInput())
            {
                // Only the ContentArea rectangle of the image is added, so text outside it is not
                // read.
                pages.AddImage(FilePath, ContentArea);
                return Read(pages);
            }
        }

        #endregion Easy to use Functions
    }
}
