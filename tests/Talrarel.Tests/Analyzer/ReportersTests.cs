using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Talrarel.Analyzer.Console.Reporting;
using Xunit;

namespace Talrarel.Tests.Analyzer
{
    public class ReportersTests : IDisposable
    {
        private readonly string _folder = Directory.CreateTempSubdirectory("reporters").FullName;

        public void Dispose() => Directory.Delete(_folder, true);

        private FileInfo NewFile(string name, long length = 1, DateTime? lastWrite = null)
        {
            var path = Path.Combine(_folder, name);
            using (var stream = File.Create(path))
            {
                stream.SetLength(length);
            }
            File.SetLastWriteTime(path, lastWrite ?? DateTime.Now);
            return new FileInfo(path);
        }

        private static JObject Data(IFileReporter reporter, params FileInfo[] files)
        {
            foreach (var file in files)
                reporter.Describe(file);
            return JObject.FromObject(reporter.GetData());
        }

        [Theory]
        [InlineData(-1, 0)]
        [InlineData(3, 0)]
        [InlineData(4, 1)]
        [InlineData(5, 1)]
        [InlineData(6, 2)]
        [InlineData(7, 2)]
        [InlineData(8, 3)]
        [InlineData(10, 3)]
        [InlineData(11, 4)]
        public void AgeRangeIsByCalendarYearsWithInclusiveUpperBounds(int yearsAgo, int range)
        {
            var file = NewFile("a.txt", lastWrite: new DateTime(DateTime.Now.Year - yearsAgo, 1, 1));
            var sets = Data(new FilesByAgeReporter(), file)["Sets"].ToObject<int[]>();
            Assert.Equal(Enumerable.Range(0, 5).Select(i => i == range ? 1 : 0), sets);
        }

        [Theory]
        [InlineData(1023999, 0)]
        [InlineData(1024000, 1)]
        [InlineData(10023999, 1)]
        [InlineData(10024000, 2)]
        [InlineData(307199999, 2)]
        [InlineData(307200000, 3)]
        [InlineData(1025399999, 3)]
        [InlineData(1025400000, 4)]
        public void SizeCategoryLowerBoundsAreInclusive(long length, int category)
        {
            var sets = Data(new FilesBySizeReporter(), NewFile("a.bin", length))["Sets"].ToObject<int[]>();
            Assert.Equal(Enumerable.Range(0, 5).Select(i => i == category ? 1 : 0), sets);
        }

        [Theory]
        [InlineData("a.TMP", 1, 0)]
        [InlineData("~$report.docx", 1, 0)]
        [InlineData("empty.tmp", 0, 0)]
        [InlineData("Thumbs.db", 1, 1)]
        [InlineData("link.lnk", 1, 2)]
        [InlineData("empty.txt", 0, 3)]
        [InlineData("note.txt", 1, -1)]
        public void TrivialFileIsCountedInItsFirstMatchingKind(string name, long length, int kind)
        {
            var sets = Data(new TrivialFilesReporter(), NewFile(name, length))["Sets"].ToObject<int[]>();
            Assert.Equal(Enumerable.Range(0, 4).Select(i => i == kind ? 1 : 0), sets);
        }

        [Fact]
        public void YearsGiveCountsAndRunningTotalsInYearOrder()
        {
            var data = Data(new FilesByYearAndGrowthReporter(),
                NewFile("a", lastWrite: new DateTime(2021, 5, 1)),
                NewFile("b", lastWrite: new DateTime(2019, 5, 1)),
                NewFile("c", lastWrite: new DateTime(2019, 7, 1)));

            Assert.Equal(new[] { 2019, 2021 }, data["Labels"].ToObject<int[]>());
            Assert.Equal(new[] { new[] { 2, 1 }, new[] { 2, 3 } }, data["Sets"].ToObject<int[][]>());
        }

        [Theory]
        [InlineData(0, "a", "b")]
        [InlineData(1, "a", "a", "b")]
        [InlineData(2, "a", "a", "a")]
        [InlineData(1, "", "")]
        public void DuplicatesAreFilesWhoseContentWasSeenBefore(int duplicates, params string[] contents)
        {
            var files = contents.Select((content, i) =>
            {
                var path = Path.Combine(_folder, i + ".txt");
                File.WriteAllText(path, content);
                return new FileInfo(path);
            }).ToArray();

            Assert.Equal(duplicates, (int)Data(new DuplicateFilesReporter(), files)["FileCount"]);
        }

        [Fact]
        public void AReporterNameCanBeRegisteredOnlyOnce()
        {
            var context = new ReportingContext(_folder);
            context.RegisterReporter(new TotalFilesReporter());

            Assert.Throws<ArgumentException>(() => context.RegisterReporter(new TotalFilesReporter()));
        }
    }
}
