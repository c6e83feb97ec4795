/*
 * Yields one empty string without reading the stream, so FromStream returns just a newline.
 */
using System.Collections.Generic;
using System.IO;

namespace Talrarel.ContentExtractor.Parsers
{
    internal class ContentParserBinary : IContentParser
    {
        public IEnumerable<string> Extract(Stream inputStream)
        {
            yield return string.Empty;
        }
    }
}
