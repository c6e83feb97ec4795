/*
 * Sorts files into five bands by length in bytes. Each band counts its files and sums their sizes.
 * The constructor seeds every band, and Describe adds each file to the band GetSizeCategory picks.
 * GetData returns fixed labels with per-band counts and formatted total sizes, ordered by band.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Summarises file count based on file size.
    /// </summary>
    class FilesBySizeReporter : IFileReporter
    {
        public string Name { get { return "filesBySize"; } }

        /// <summary>
        /// The numeric values 1 to 5 define the order GetData sorts by, so they must stay ascending
        /// to match the label array.
        /// </summary>
        private enum SizeCategory
        {
            LessThanOneMb = 1, // 0-1 Mb
            OneToTenMb = 2, // 1-10 Mb
            TenToThreeHundredMb = 3, // 10-300 Mb
            ThreeHundredMbToOneGb = 4, // 300MB-1Gb
            GreaterThanOneGb = 5, // >1Gb
        }

        private ConcurrentDictionary<SizeCategory, FileSetDescription> _filesBySize = new ConcurrentDictionary<SizeCategory, FileSetDescription>();

        public FilesBySizeReporter()
        {
            // Seeding every band guarantees five entries in GetData, with zero counts for bands no
            // file reached.
            _filesBySize.GetOrAdd(SizeCategory.LessThanOneMb, new FileSetDescription());
            _filesBySize.GetOrAdd(SizeCategory.OneToTenMb, new FileSetDescription());
            _filesBySize.GetOrAdd(SizeCategory.TenToThreeHundredMb, new FileSetDescription());
            _filesBySize.GetOrAdd(SizeCategory.ThreeHundredMbToOneGb, new FileSetDescription());
            _filesBySize.GetOrAdd(SizeCategory.GreaterThanOneGb, new FileSetDescription());
        }

        /// <summary>
        /// Describes a single file.
        /// </summary>
        /// <param name="file">The file to describe.</param>
        public void Describe(FileInfo file)
        {
            var fileSizeCat = GetSizeCategory(file.Length);

            // Because every band is seeded, the update branch normally runs and adds the file to
            // the existing description in place.
            _filesBySize.AddOrUpdate(fileSizeCat, k =>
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

        private static SizeCategory GetSizeCategory(long fileSize)
        {
            // Each band includes its lower bound and excludes its upper bound. For example,
            // 1,023,999 bytes goes to the first band, 1,024,000 to the second, 10,024,000 to the
            // third, 307,200,000 to the fourth and 1,025,400,000 to the last. A zero length lands
            // in the first band.
            if (fileSize < (1000 * 1024))
            {
                return SizeCategory.LessThanOneMb;
            }
            else if (fileSize >= (1000 * 1024) && fileSize < 10024000L)
            {
                return SizeCategory.OneToTenMb;
            }
            else if (fileSize >= 10024000L && fileSize < (300 * 1024000))
            {
                return SizeCategory.TenToThreeHundredMb;
            }
            else if (fileSize >= (300 * 1024000) && fileSize < 1025400000L)
            {
                return SizeCategory.ThreeHundredMbToOneGb;
            }
            else if (fileSize >= 1025400000L)
            {
                return SizeCategory.GreaterThanOneGb;
            }

            throw new ArgumentException("fileSize");
        }

        /// <summary>
        /// Gets reporter-specifc data/summary based on all files analysed.
        /// </summary>
        /// <returns>A reporter data object to be combined with other reporter data.</returns>
        public object GetData()
        {
            var labels = new string[] { "Less than 1 MB", "1 MB - 10 MB", "11 MB - 300 MB", "301 MB - 1 GB", "More than 1 GB" };
            // Sorting by key puts the counts in enum order to match the labels, and the size
            // strings use the same ordering.
            var dataSets = _filesBySize.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value.Count).ToArray();
            var altMetadataSets = _filesBySize.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value.Size.GetFileSizeString()).ToArray();
            return new { Labels = labels, Sets = dataSets, MetaData = altMetadataSets };
        }
    }
}
