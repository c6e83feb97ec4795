/*
 * Adds a public parameterless constructor, which does nothing, to the partial ContentParserEML
 * class.
 */
using System.Net.Mail;
using NLog;
using Talrarel.ContentExtractor.Parsers;

namespace FileFacets.Win.ContentExtractor.Parsers
{
    partial class ContentParserEML : IContentParser
    {
        public ContentParserEML()
        {
        }
    }
}
