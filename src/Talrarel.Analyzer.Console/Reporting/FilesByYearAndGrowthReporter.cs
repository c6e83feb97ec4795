using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Gets the file count by year (based on last write date).
    /// </summary>
    class FilesByYearAndGrowthReporter : IFileReporter
    {
        public string Name { get { return "filesByYear"; } }

        private ConcurrentDictionary<int, FileSetDescription> _filesByYear = new ConcurrentDictionary<int, FileSetDescription>();

        /// <summary>
        /// Describes a single file.
        /// </summary>
        /// <param name="file">The file to describe.</param>
        public void Describe(FileInfo file)
        {
            // Grouping uses the local-time calendar year of the last write.
            var year = file.LastWriteTime.Year;

            _filesByYear.AddOrUpdate(year, k =>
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

        /// <summary>
        /// Gets reporter-specifc data/summary based on all files analysed.
        /// </summary>
        /// <returns>A reporter data object to be combined with other reporter data.</returns>
        public object GetData()
        {
            // Each year's running total sums every year up to and including it. For example, 2019
            // with 5 files and 2021 with 3 gives a running count of 5 for 2019 and 8 for 2021.
            // Years with no files get no entry.
            var runningTotals = new Dictionary<int, FileSetDescription>();

            foreach (var key in _filesByYear.Keys)
            {
                // Each year rescans the whole dictionary, so the cost grows with the square of the
                // number of distinct years.
                runningTotals.Add(key, new FileSetDescription(_filesByYear.Where(kvp => kvp.Key <= key).Sum(kvp => kvp.Value.Size), _filesByYear.Where(kvp => kvp.Key <= key).Sum(kvp => kvp.Value.Count)));
            }

            var labels = _filesByYear.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Key);
            // The first set holds per-year counts and the second holds cumulative counts. Both are
            // ordered by year so they line up with the labels; only counts are emitted, not sizes.
            var dataSets = new IEnumerable<int>[]
            {
                _filesByYear.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value.Count),
                runningTotals.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value.Count),
            };

            return new { Labels = labels, Sets = dataSets };
        }
    }
}
