/*
 * Reads the stream as text and yields each line without its terminator. The StreamReader, and with
 * it the input stream, is disposed when enumeration finishes or is abandoned.
 */
using System.Collections.Generic;
using System.IO;

namespace Talrarel.ContentExtractor.Parsers
{
    internal class ContentParserPlainText : IContentParser
    {
        public IEnumerable<string> Extract(Stream inputStream)
        {
            using (var reader = new StreamReader(inputStream))
            {
                string currentLine = string.Empty;

                while ((currentLine = reader.ReadLine()) is not null)
                {
                    yield return currentLine;
                }
            }
        }
    }
}
