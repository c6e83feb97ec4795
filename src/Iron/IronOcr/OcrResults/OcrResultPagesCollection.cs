using System.Collections.Generic;

namespace IronOcr.OcrResults;

/// <summary>
///     Represents an extension of LorvaVanPageCollection, which is used to provide methods
///     and behaviors for working with a collection of OCR result pages.
///     Abstracted the List to decouple IronOCR functionality without a breaking change.
/// </summary>
public class OcrResultPagesCollection : List<OcrResult.Page>, LorvaVanPageCollection
{
    /// <summary>
    ///     Constructs a new instance of ResultPagesCollection that contains all
    ///     Pages from the input.
    /// </summary>
    public OcrResultPagesCollection(List<OcrResult.Page> input) => AddRange(input);

    /// <summary>
    ///     Returns the number of pages in the collection.
    /// </summary>
    public int Length => Count;
}
