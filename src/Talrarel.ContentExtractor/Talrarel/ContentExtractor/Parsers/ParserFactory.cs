/*
 * Maps a file extension to a FileContentType and a content type to a parser, and
 * Extract.FromStream calls the two in that order. The normalised extension is tested against the
 * Constants lists in a fixed order, and the first match wins. GetParser creates a new parser on
 * every call, so the document, spreadsheet and presentation parsers load their license again for
 * each extraction.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

using Talrarel.ContentExtractor;

namespace Talrarel.ContentExtractor.Parsers
{
    /// <summary>
    /// Catalogs the extraction logic for a given file type.
    /// </summary>
    public static class ParserFactory
    {
        /// <summary>
        /// Detemrines a file type by it's extension
        /// </summary>
        /// <param name="ext">The file extension with or without the dot, but just the extension.</param>
        /// <returns>The content type of files with the extension provided</returns>
        public static FileContentType DetermineFileContentTypeByExtension(string ext)
        {
            // Extract the extension
            ext = ext.Trim('.').ToLowerInvariant();

            // Trim('.') strips dots only at the ends. So ".PDF" becomes "pdf", but "tar.gz" keeps
            // its inner dot and matches no list. An empty or dots-only extension lands here, and a
            // null extension throws on Trim.
            if (string.IsNullOrWhiteSpace(ext))
            {
                return FileContentType.PlainText;
            }
            else if (Constants.PdfExtensions.Contains(ext))
            {
                return FileContentType.PDF;
            }
            else if (Constants.DocumentExtensions.Contains(ext))
            {
                return FileContentType.Document;
            }
            else if (Constants.SpreadsheetExtensions.Contains(ext))
            {
                return FileContentType.Spreadsheet;
            }
            else if (Constants.PresentationExtensions.Contains(ext))
            {
                return FileContentType.Presentation;
            }
            else if (Constants.PlainTextExtensions.Contains(ext))
            {
                return FileContentType.PlainText;
            }
            else if (Constants.ImageExtensions.Contains(ext))
            {
                return FileContentType.Image;
            }
            else if (Constants.BinaryExtensions.Contains(ext, StringComparer.OrdinalIgnoreCase))
            {
                // Lowercased input could never ordinally equal upper-case entries such as "EXE",
                // so this is the one list searched ignoring case.
                return FileContentType.Binary;
            }
            else
            {
                // Anything else, for example "rtf", is Unknown.
                return FileContentType.Unknown;
            }
        }

        internal static IContentParser GetParser(string fileExtension, FileContentType contentType)
        {
            switch (contentType)
            {
                case FileContentType.PlainText:
                    return new ContentParserPlainText();
                case FileContentType.Binary:
                    return new ContentParserBinary();
                case FileContentType.PDF:
                    return new ContentParserPDF();
                case FileContentType.Document:
                    return new ContentParserDocument();
                case FileContentType.Spreadsheet:
                    return new ContentParserSpreadsheet();
                case FileContentType.Presentation:
                    return new ContentParserPresentation();
                case FileContentType.Image:
                    return new ContentParserPlainText();
                case FileContentType.Unknown:
                default:
                    // Unknown, and any out-of-range cast value such as (FileContentType)42, falls
                    // back to the plain-text parser, so this method never returns null.
                    return new ContentParserPlainText();
            }
        }
    }
}
