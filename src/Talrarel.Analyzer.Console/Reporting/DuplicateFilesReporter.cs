using System;
using System.Collections.Concurrent;
using System.IO;
using System.Security.Cryptography;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Tracks file count and size of files whose content equals that of a file seen before.
    /// </summary>
    class DuplicateFilesReporter : IFileReporter
    {
        private ConcurrentDictionary<string, bool> _seenHashes = new ConcurrentDictionary<string, bool>();

        private FileSetDescription _duplicateFiles = new FileSetDescription();

        public string Name { get { return "duplicates"; } }

        /// <summary>
        /// Describes a single file.
        /// </summary>
        /// <param name="file">The file to describe.</param>
        public void Describe(FileInfo file)
        {
            string hash;
            using (var stream = file.OpenRead())
            {
                hash = Convert.ToHexString(SHA256.HashData(stream));
            }

            // The first file with a given content is the original; every later one is a duplicate.
            if (!_seenHashes.TryAdd(hash, true))
            {
                _duplicateFiles.Add(file);
            }
        }

        /// <summary>
        /// Gets reporter-specifc data/summary based on all files analysed.
        /// </summary>
        /// <returns>A reporter data object to be combined with other reporter data.</returns>
        public object GetData()
        {
            return new { FileCount = _duplicateFiles.Count, FileSize = _duplicateFiles.Size.GetFileSizeString() };
        }
    }
}
