using System.Collections.Generic;
using System.IO;

namespace Talrarel.ContentExtractor.Parsers
{
    /// <summary>
    /// Generic extraction mechanism to return text from a given input.
    /// </summary>
    internal interface IContentParser
    {
        /// <summary>
        /// Extracts text from the given stream.
        /// </summary>
        /// <param name="inputStream"></param>
        /// <returns></returns>
        IEnumerable<string> Extract(Stream inputStream);
    }
}
