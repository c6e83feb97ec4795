/*
 * Turns a stream into text. The extension picks a content type, ParserFactory builds a parser for
 * that type, and the parser's yielded items are joined into one string with a line break after
 * each. Any error during parsing is logged and then rethrown.
 */
using System;
using System.IO;

using Talrarel.ContentExtractor.Parsers;

using NLog;
using System.Text;

namespace Talrarel.ContentExtractor
{
    /// <summary>
    /// Maintains all the logic to extract text from various file types.
    /// </summary>
    public static class Extract
    {
        private static NLog.Logger? _logger = LogManager.GetCurrentClassLogger();

        public static string FromStream(Stream stream, string extension, bool ocrImages)
        {            
            // For example, ".PDF" is normalised to "pdf" and maps to PDF, while an empty extension
            // maps to PlainText.
            FileContentType contentType = ParserFactory.DetermineFileContentTypeByExtension(extension);
            var parser = ParserFactory.GetParser(extension, contentType);
            if (parser is not null)
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    // The parsers are iterators, so the stream is loaded and read only here, and
                    // any parse failure reaches the catch below. Parser constructors, which set
                    // licenses, run in GetParser, outside this try.
                    foreach (string line in parser.Extract(stream))
                    {
                        sb.AppendLine(line);
                    }
                    return sb.ToString();
                }
                catch (Exception ex)
                {
                    // The full exception text is logged, and the bare throw keeps the original
                    // stack trace for the caller.
                    _logger?.Error($"{ex}");
                    throw;
                }
            }
            else
            {
                throw new ArgumentException($"The parser for the extension '{extension}' is not available.");
            }
        }
    }
}
