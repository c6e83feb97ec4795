using System;
using System.IO;
using System.Text;

using Talrarel.ContentExtractor;
using Talrarel.ContentExtractor.Parsers;

using Xunit;

namespace Talrarel.Tests.ContentExtractor
{
    public class ExtractTests
    {
        private static Stream Text(string s) => new MemoryStream(Encoding.UTF8.GetBytes(s));

        [Fact]
        public void PlainTextGivesEachLineWithALineBreak()
        {
            Assert.Equal("a" + Environment.NewLine + "b" + Environment.NewLine,
                Extract.FromStream(Text("a\r\nb"), ".txt", false));
        }

        [Fact]
        public void BinaryGivesOneBlankLine()
        {
            Assert.Equal(Environment.NewLine, Extract.FromStream(Text("MZ"), ".exe", false));
        }

        [Fact]
        public void DocumentIsRefusedForItsLicence()
        {
            Assert.Throws<InvalidOperationException>(() => Extract.FromStream(Text("x"), "docx", false));
        }

        [Theory]
        [InlineData("PDF", FileContentType.PDF)]
        [InlineData(".pdf", FileContentType.PDF)]
        [InlineData("Pdf.", FileContentType.PDF)]
        [InlineData(".", FileContentType.PlainText)]
        [InlineData("", FileContentType.PlainText)]
        [InlineData("qqz", FileContentType.Unknown)]
        public void ExtensionIsNormalisedBeforeLookup(string ext, FileContentType expected)
        {
            Assert.Equal(expected, ParserFactory.DetermineFileContentTypeByExtension(ext));
        }
    }
}
