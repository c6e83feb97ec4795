using System.Collections.Generic;
using System.Linq;

namespace IronOcr.OcrResults
{
    /// <summary>
    /// Holds the OCR collection for multi-page PDFs, including the current page.
    /// </summary>
    public class OcrResultPagesCollection : List<OcrResult.Page>
    {
        /// <summary>
        /// Create a new <see cref="IronOcr.OcrResults.OcrResultPagesCollection" /> from an OCR Result
        /// </summary>
        public OcrResultPagesCollection(List<OcrResult.Page> input)
        {
            // Copies the page references once; throws if input is null, and later changes to input
            // are not reflected.
            AddRange(input);
        }

        /// <summary>
        /// Return the current number of pages in the OCR Results collection.
        /// </summary>
        public int Length => Count;
    }
}
