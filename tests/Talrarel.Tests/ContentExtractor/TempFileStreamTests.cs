using System.IO;
using System.Threading;

using FileFacets;

using Xunit;

namespace Talrarel.Tests.ContentExtractor
{
    public class TempFileStreamTests
    {
        [Fact]
        public void OpenReadsBackTheRestOfTheStream()
        {
            var content = new MemoryStream(new byte[] { 1, 2, 3, 4 }) { Position = 1 };
            using (var temp = new TempFileStream("bin", content))
            using (var read = new MemoryStream())
            {
                using (Stream s = temp.Open())
                {
                    s.CopyTo(read);
                }
                Assert.Equal(new byte[] { 2, 3, 4 }, read.ToArray());
            }
        }

        [Fact]
        public void FileIsGoneSomeTimeAfterDispose()
        {
            var temp = new TempFileStream("txt", new MemoryStream(new byte[] { 1 }));
            temp.Dispose();
            for (int i = 0; i < 50 && File.Exists(temp.FileName); i++)
            {
                Thread.Sleep(100);
            }
            Assert.False(File.Exists(temp.FileName));
        }

        [Theory]
        [InlineData("pdf", ".pdf")]
        [InlineData(".pdf", ".pdf")]
        [InlineData(" ", "")]
        public void CreateTempFileNameSetsTheExtensionInTheTempFolder(string ext, string expected)
        {
            string name = TempFileStream.CreateTempFileName(ext);
            Assert.Equal(TempFiles.FolderPath, Path.GetDirectoryName(name));
            Assert.Equal(expected, Path.GetExtension(name));
        }
    }
}
