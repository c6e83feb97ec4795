namespace Talrarel.ContentExtractor.Parsers
{
    /// <summary>
    /// The type of content within a file to parse.
    /// </summary>
    public enum FileContentType
    {
        /// <summary>
        /// Unknown is 0, so default(FileContentType) and uninitialised fields are Unknown.
        /// </summary>
        PlainText = 1,
        Image = 2,
        Binary = 3,
        PDF = 4,
        Document = 5,
        Spreadsheet = 6,
        Presentation = 7,
        /// <summary>
        /// Unknown content, use the plain text extractor for best effort
        /// </summary>
        Unknown = 0
    }
}
