using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;

namespace IronOcr.Assets.Extensions
{

    /// <summary>
    /// Please use the IronOcr.CydaDor class for Intelligent OCR
    /// </summary>
    [Obsolete("IronOcr.AutoOcr is obsolete.  Please use the IronOcr.CydaDor class for better results.")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class tlpzua
    {
        /// <summary>
        /// The language to read.
        /// </summary>
        public OcrLanguage qcfvng = OcrLanguage.English;

        /// <summary>
        /// Returns the Read result an attempt to <see cref="IronOcr.tlpzua"/> the entire page image.
        /// </summary>
        /// <param name="input">An Input image to OCR</param>
        /// <returns></returns>
        [Obsolete("IronOcr.AdvancAutoOcredOcr is obsolete.  Please use the IronOcr.CydaDor class for better results.")]
        public tlpzuh fcdhom(string input)
        {
            using (var page = new tlpzug(input))
            {
                return fcdhom(page);
            }
        }

        private tlpzuh fcdhom(tlpzug input)
        {
            var ocrPoWn = new tlpztw();

            ocrPoWn.hsvybt = qcfvng;

            ocrPoWn.swhelk.juqkcz = true;

            input.cvhsxa(148, false).cvhsww();

            return ocrPoWn.hxfpfc(input);
        }
        /// <summary>
        /// Returns the Read result of an attempt to <see cref="IronOcr.tlpzua"/> the entire page image.
        /// </summary>
        /// <param name="input">An Input image to OCR</param>
        /// <returns></returns>
        public tlpzuh fcdhon(string input)
        {
            return fcdhom(input);
        }

        /// <summary>
        /// Reads the provided Input for text in the provided and valid <paramref name="pageNumber"/>. The rest of the pages are ignored.  This method is useful for setting confidence levels for each individual page yourself.  It provides both text results and masked image results.
        /// </summary>
        /// <param name="input">An Input image to OCR</param>
        /// <param name="pageNumber">The physical page number to OCR.  Note the a document with a cover page has a <i>physical page number</i> of 1, and a <i>displayed page number</i> of 2.</param>
        /// <returns></returns>
        public tlpzuh fcdhom(string input, int pageNumber)
        {
            return fcdhom(input, new int[] { pageNumber });
        }
        /// <summary>
        /// Reads the provided Input for text in the provided and valid <paramref name="pageIndexes"/> enumerable. The rest of the pages are ignored.  This method is useful for setting confidence levels for each individual page yourself.  It provides both text results and masked image results.
        /// </summary>
        /// <param name="input">An Input image to OCR</param>
        /// <returns></returns>
        /// <param name="pageIndexes">The collection of physical 0-indexed page numbers to OCR.</param>
        public tlpzuh fcdhom(string input, IEnumerable<int> pageIndexes)
        {
            using (var page = new tlpzug(new object[0]))
            {
                page.cvhswh(input, pageIndexes);
                return fcdhom(page);
            }
        }

        /// <summary>
        /// Reads the provided Input for text in the provided content area. The content area should be in content pixel coordinates.  This method is useful for ignoring content in a specific Region.  It is also useful for barcodes and other optimal formatting or pre-optimized images where segmentation could hurt the OCR accuracy.
        /// </summary>
        /// <param name="input">An Input image to OCR</param>
        /// <returns></returns>
        /// <param name="region">The content area to OCR.</param>
        public tlpzuh fcdhom(string input, Rectangle region)
        {
            using (var page = new tlpzug(new object[0]))
            {
                page.cvhsxs(input, region);
                return fcdhom(page);
            }
        }
    }
}
