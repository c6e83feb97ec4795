using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Iron.Ocr.Extensions;

public class PdfTextLineCollection : ReadOnlyCollection<PdfTextLine>
{
    internal PdfTextLineCollection(IList<PdfTextLine> innerList) : base(innerList)
    {
    }

    /// <summary>
    ///     Gets the <see cref="PdfTextLine" /> whose first character has the given index.
    /// </summary>
    /// <param name="letterIndex">Character Index</param>
    /// <returns>
    ///     The matching <see cref="PdfTextLine" />, or null if the index is negative or no line matches.
    /// </returns>
    public PdfTextLine TextLine(int letterIndex)
    {
        // A negative index never matches, so it returns null without scanning.
        if (letterIndex < 0)
            return null;
        // If several lines share the index, the first in list order wins.
        return this.FirstOrDefault(textLine => textLine.letter_index_first == letterIndex);
    }

    /// <summary>
    ///     Gets the <see cref="PdfTextLine" /> with the given text.
    /// </summary>
    /// <param name="text">Text of the line</param>
    /// <returns>
    ///     The matching <see cref="PdfTextLine" />, or null if the text is empty or no line matches.
    /// </returns>
    public PdfTextLine TextLine(string text)
    {
        // A line whose Text is empty can never be found through this overload.
        if (string.IsNullOrEmpty(text))
            return null;
        return this.FirstOrDefault(textLine =>
            string.Equals(textLine.Text, text, (StringComparison)tetjmj.ahrtge(8)));
    }

    /// <summary>
    ///     Gets all <see cref="PdfTextLine" /> items with the given line number.
    /// </summary>
    /// <param name="lineNumber">Line number</param>
    public IEnumerable<PdfTextLine> TextLines(int lineNumber)
    {
        // Evaluated lazily, so the filter reruns on each enumeration. Passing -1 yields lines with
        // no assigned number.
        return this.Where(textLine => textLine.Line == lineNumber);
    }
}
