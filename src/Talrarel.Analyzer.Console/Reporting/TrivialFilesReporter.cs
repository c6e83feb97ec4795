using System.IO;
using System.Linq;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Tracks file counts and size for files that may be deleted.
    /// </summary>
    class TrivialFilesReporter : IFileReporter
    {
        /// <summary>
        /// Entries are compared after the leading dot is trimmed and the text is lower-cased, so
        /// they are stored without a dot and in lower case.
        /// </summary>
        private readonly string[] _temporaryFileExtensions = new[] { "tmp" };

        /// <summary>
        /// Gets a set description for all temporary files.
        /// </summary>
        private FileSetDescription TemporaryFiles { get; } = new FileSetDescription();

        /// <summary>
        /// Gets a set description for all system (generated) files.
        /// </summary>
        private FileSetDescription SystemGeneratedFile { get; } = new FileSetDescription();

        /// <summary>
        /// Gets a set description for all shortcut files.
        /// </summary>
        private FileSetDescription ShortcutFiles { get; } = new FileSetDescription();

        /// <summary>
        /// Gets a set description for files that have a file size of 0.
        /// </summary>
        private FileSetDescription ZeroByteFiles { get; } = new FileSetDescription();

        public string Name { get { return "trivialFiles"; } }

        /// <summary>
        /// Describes a single file.
        /// </summary>
        /// <param name="file">The file to describe.</param>
        public void Describe(FileInfo file)
        {
            // With no extension this is an empty string, which matches neither "tmp" nor "lnk".
            var extension = Path.GetExtension(file.Name).TrimStart('.').ToLowerInvariant();

            // tmp extension; starts with ~$
            if (_temporaryFileExtensions.Contains(extension) || file.Name.StartsWith("~$"))
            {
                TemporaryFiles.Add(file);
            }
            else if (file.Name.ToLower() == "thumbs.db")
            {
                SystemGeneratedFile.Add(file);
            }
            else if (extension == "lnk")
            {
                ShortcutFiles.Add(file);
            }
            else if (file.Length == 0)
            {
                ZeroByteFiles.Add(file);
            }
        }

        /// <summary>
        /// Gets reporter-specifc data/summary based on all files analysed.
        /// </summary>
        /// <returns>A reporter data object to be combined with other reporter data.</returns>
        public object GetData()
        {
            // These four labels are positional and must stay in step with the order of the count
            // and size arrays.
            var labels = new[] { "Temporary Files", "System Files", "Shortcuts", "Zero Byte" };
            var dataSets = new[] { TemporaryFiles.Count, SystemGeneratedFile.Count, ShortcutFiles.Count, ZeroByteFiles.Count };
            var altMetadataSets = new[] { TemporaryFiles.Size.GetFileSizeString(), SystemGeneratedFile.Size.GetFileSizeString(), ShortcutFiles.Size.GetFileSizeString(), ZeroByteFiles.Size.GetFileSizeString() };

            return new { Labels = labels, Sets = dataSets, MetaData = altMetadataSets };
        }
    }
}
