using System.IO;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Tracks total number of files.
    /// </summary>
    class TotalFilesReporter : IFileReporter
    {
        private FileSetDescription _fileSetDescription = new FileSetDescription();

        /// <summary>
        /// This name is the JSON key under which the total count and size appear.
        /// </summary>
        public string Name { get { return "summary"; } }

        /// <summary>
        /// Describes a single file.
        /// </summary>
        /// <param name="file">The file to describe.</param>
        public void Describe(FileInfo file)
        {
            _fileSetDescription.Add(file);
        }

        /// <summary>
        /// Gets reporter-specifc data/summary based on all files analysed.
        /// </summary>
        /// <returns>A reporter data object to be combined with other reporter data.</returns>
        public object GetData()
        {
            return new { FileCount = _fileSetDescription.Count, FileSize = _fileSetDescription.Size.GetFileSizeString() };
        }
    }
}
