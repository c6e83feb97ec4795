/*
 * Simplified OCR front end in which every Read and ReadPdf overload builds an OcrInput and ends in
 * the private Read(OcrInput). That method configures a fresh CydaDor with the chosen Language and
 * barcode reading turned on, deskews and denoises the pages in place, then reads them. Only
 * Language can be set by the caller, and each call creates its own engine, so reads share no
 * engine state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace IronOcr
{
    [System.Obsolete("IronOcr.AutoOcr is obsolete.  Please use the IronOcr.CydaDor class for better results.")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class AutoOcr
    {
        #region Fundimentals
        public OcrLanguage Language = OcrLanguage.English;
        [System.Obsolete("IronOcr.AdvancAutoOcredOcr is obsolete.  Please use the IronOcr.CydaDor class for better results.")]
        public OcrResult Read(string FilePath)
        {
            using (OcrInput input = new OcrInput(FilePath))
            {
                return Read(input);
            }
        }

        OcrResult Read(OcrInput pages)
        {
            var Ocr = new CydaDor();
            Ocr.Language = Language;
            Ocr.Configuration.ReadBarCodes = true;
            // Deskew is given English whatever Language is set to; it and DeNoise change the pages
            // before the engine reads them.
            pages.Deskew(OcrLanguage.English);
            pages.DeNoise();

            return Ocr.Read(pages);
        }

        #endregion Fundimentals

        #region Easy to use Functions

        public OcrResult ReadPdf(string FilePath)
        {
            return Read(FilePath);
        }

        public OcrResult ReadPdf(string FilePath, int Page)
        {
            // A single page is wrapped as a one-element list, e.g. Page 2 becomes {2}.
            return ReadPdf(FilePath, new int[] { Page });
        }

        public OcrResult ReadPdf(string FilePath, IEnumerable<int> Pages)
        {
            using (OcrInput pages = new OcrInput())
            {
                pages.AddPdfPages(FilePath, Pages, null, null, 0);
                return Read(pages);
            }
        }

        public OcrResult Read(string FilePath, Rectangle ContentArea)
        {
            using (OcrInput pages = new OcrInput())
            {
                pages.AddImage(FilePath, ContentArea);
                return Read(pages);
            }
        }

        #endregion Easy to use Functions
    }
}
