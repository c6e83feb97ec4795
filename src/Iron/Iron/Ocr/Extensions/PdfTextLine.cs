using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Provides information about a line item from a text extraction operation which
/// is useful for working with individual lines items.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class PdfTextLine
{
    private int _letterIndexFirst;

    /// <summary>
    /// Starts empty rather than null.
    /// </summary>
    private string _text = string.Empty;

    private bool _carriageReturn;

    private bool _newLine;

    /// <summary>
    /// -1 means no line number has been assigned.
    /// </summary>
    private int _line = -1;

    /// <summary>
    /// Index of the first character of the line.
    /// </summary>
    [JsonProperty]
    public int letter_index_first
    {
        get => _letterIndexFirst;

        // Because of [JsonProperty], Newtonsoft.Json can still use this internal setter when
        // deserializing. The same holds for the other setters here.
        internal set => _letterIndexFirst = value;
    }

    /// <summary>
    /// Text contained. Generally this is every displayable character
    /// of the line.
    /// </summary>
    [JsonProperty]
    public string Text
    {
        get => _text;

        internal set => _text = value;
    }

    /// <summary>
    /// CRLF indicator. True if the Text ends in a Carriage Return (CR) charactor.
    /// </summary>
    [JsonProperty]
    public bool CarriageReturn
    {
        get => _carriageReturn;

        internal set => _carriageReturn = value;
    }

    /// <summary>
    /// CLRF indicator. True if the Text ends in a New Line (LF) charactor.
    /// </summary>
    [JsonProperty]
    public bool NewLine
    {
        get => _newLine;

        internal set => _newLine = value;
    }

    /// <summary>
    /// Return the line number of a line item.
    /// </summary>
    [JsonProperty]
    public int Line
    {
        get => _line;

        internal set => _line = value;
    }

    public override string ToString()
    {
        var format = tetjmi.ahrtgb(19145);
        var args = new object[tetjmj.ahrtge(8)];
        args[0] = letter_index_first;
        args[1] = Text;
        args[tetjmj.ahrtge(4)] = NewLine;
        args[tetjmj.ahrtge(6)] = Line;
        return string.Format(format, args);
    }
}
