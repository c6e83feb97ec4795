/*
 * Returns a word-processing document's whole text as one string using Aspose.Words. The Aspose
 * license is loaded from an embedded resource every time a parser is constructed.
 */
using System.Collections.Generic;
using System.IO;

using Aspose.Words;

using Talrarel.ContentExtractor.Properties;

namespace Talrarel.ContentExtractor.Parsers
{
    internal class ContentParserDocument : IContentParser
    {
        public ContentParserDocument()
        {
            using (MemoryStream ms = new MemoryStream(Resources.Aspose_Total_Product_Family))
            {
                License license = new License();
                license.SetLicense(ms);
            }
        }

        public IEnumerable<string> Extract(Stream inputStream)
        {
            // The document is loaded on the first enumeration, not when Extract is called.
            Document wDoc = new Document(inputStream);            
            yield return wDoc.GetText();
        }
    }
}
