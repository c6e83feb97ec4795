/*
 * Sorts files into five age bands, where age is the current calendar year minus the year of the
 * file's last write. Each band counts its files and sums their sizes. The constructor seeds every
 * band, Describe adds each file to its band, and GetData returns labels, counts and formatted
 * sizes in band order.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Summarises file count per age range (in years).
    /// </summary>
    class FilesByAgeReporter : IFileReporter
    {
        public string Name { get { return "filesByAge"; } }

        /// <summary>
        /// The numeric values 1 to 5 set the order GetData sorts by, so they must stay ascending to
        /// line up with the label array.
        /// </summary>
        private enum YearRange
        {
            ThreeYears = 1, // 0-3
            FiveYears = 2, // 3-5
            SevenYears = 3, // 5-7
            TenYears = 4, // 7-10
            TenPlusYears = 5, // 10+
        }

        private ConcurrentDictionary<YearRange, FileSetDescription> _filesByAge = new ConcurrentDictionary<YearRange, FileSetDescription>();

        public FilesByAgeReporter()
        {
            // Seeding all five bands means GetData always emits five counts, with zero for empty
            // bands.
            _filesByAge.GetOrAdd(YearRange.ThreeYears, k => new FileSetDescription());
            _filesByAge.GetOrAdd(YearRange.FiveYears, k => new FileSetDescription());
            _filesByAge.GetOrAdd(YearRange.SevenYears, k => new FileSetDescription());
            _filesByAge.GetOrAdd(YearRange.TenYears, k => new FileSetDescription());
            _filesByAge.GetOrAdd(YearRange.TenPlusYears, k => new FileSetDescription());
        }

        /// <summary>
        /// Describes a single file.
        /// </summary>
        /// <param name="file">The file to describe.</param>
        public void Describe(FileInfo file)
        {
            var lastWrite = file.LastWriteTime;
            // Only calendar years are compared, so a file last written in December of last year
            // counts as 1 year old. A future year gives a negative age, which falls into the first
            // band.
            var yearRange = GetYearRange(DateTime.Now.Year - lastWrite.Year);

            // Because every band is seeded, the update branch normally runs and adds the file to
            // the existing description in place.
            _filesByAge.AddOrUpdate(yearRange, k =>
            {
                var fd = new FileSetDescription();
                fd.Add(file);
                return fd;
            }, (k, v) =>
            {
                v.Add(file);
                return v;
            });
        }

        private YearRange GetYearRange(int yearsOld)
        {
            // The upper bounds are inclusive, so 3 years goes to the first band, 4 to the second,
            // 10 to the fourth and 11 to the last.
            if (yearsOld <= 3)
            {
                return YearRange.ThreeYears;
            }
            else if (yearsOld > 3 && yearsOld <= 5)
            {
                return YearRange.FiveYears;
            }
            else if (yearsOld > 5 && yearsOld <= 7)
            {
                return YearRange.SevenYears;
            }
            else if (yearsOld > 7 && yearsOld <= 10)
            {
                return YearRange.TenYears;
            }

            return YearRange.TenPlusYears;
        }

        /// <summary>
        /// Gets reporter-specifc data/summary based on all files analysed.
        /// </summary>
        /// <returns>A reporter data object to be combined with other reporter data.</returns>
        public object GetData()
        {
            var labels = new string[] { "0-3 Years", "3-5 Years", "5-7 Years", "7-10 Years", "10+ Years" };
            // Ordering by key sorts by the enum's numeric value, so the counts and the size
            // strings follow the label order.
            var dataSets = _filesByAge.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value.Count).ToArray();
            var altMetadataSets = _filesByAge.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value.Size.GetFileSizeString()).ToArray();
            return new { Labels = labels, Sets = dataSets, MetaData = altMetadataSets };
        }
    }
}
