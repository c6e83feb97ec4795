using System.Collections.Concurrent;
using System.IO;
using System.Linq;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Summarises file count and size by filetype.
    /// </summary>
    class FilesByTypeReporter : IFileReporter
    {
        /// <summary>
        /// This name becomes the JSON key for this reporter's data in the dashboard.
        /// </summary>
        public string Name { get { return "filesByExtension"; } }

        private ConcurrentDictionary<string, FileSetDescription> _filesByExtension = new ConcurrentDictionary<string, FileSetDescription>();

        /// <summary>
        /// Describes a single file.
        /// </summary>
        /// <param name="file">The file to describe.</param>
        public void Describe(FileInfo file)
        {
            // Extensions keep their leading dot and their case, so ".TXT" and ".txt" are counted
            // separately. A file with no extension is grouped under the empty string.
            var extension = Path.GetExtension(file.Name);

            _filesByExtension.AddOrUpdate(extension, k =>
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
            // Get the top ten extensions by file count.
            var topTenFileTypes = _filesByExtension.OrderByDescending(kvp => kvp.Value.Count).Take(10).ToArray();
            // The three projections are lazy but read the materialised array, so labels, counts
            // and sizes stay in the same order. Ties in count have no defined order.
            var labels = topTenFileTypes.Select(kvp => kvp.Key);
            var dataSets = topTenFileTypes.Select(kvp => kvp.Value.Count);
            var altMetadataSets = topTenFileTypes.Select(kvp => kvp.Value.Size.GetFileSizeString());

            return new { Labels = labels, Sets = dataSets, MetaData = altMetadataSets };
        }
    }
}
