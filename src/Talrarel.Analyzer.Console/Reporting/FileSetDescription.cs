using System.IO;
using System.Threading;

namespace Talrarel.Analyzer.Console.Reporting
{
    /// <summary>
    /// Running count and byte total for a group of files. Both are updated with Interlocked, so Add
    /// can be called from several threads at once.
    /// </summary>
    class FileSetDescription
    {
        private long _fileSetSize;
        private int _fileCount;

        /// <summary>
        /// Gets the total size of all files added to this description.
        /// </summary>
        public long Size { get { return _fileSetSize; } }

        /// <summary>
        /// Gets the count of files added to this description.
        /// </summary>
        public int Count { get { return _fileCount; } }

        public FileSetDescription() : this(0, 0)
        {
        }

        /// <summary>
        /// Seeds the totals directly, which the growth reporter uses to build cumulative snapshots.
        /// </summary>
        public FileSetDescription(long setSize, int fileCount)
        {
            _fileSetSize = setSize;
            _fileCount = fileCount;
        }

        public void Add(FileInfo file)
        {
            Add(file.Length);
        }

        public void Add(long fileSize)
        {
            // The two updates are separately atomic, so a reader at the same moment may see the
            // new size before the new count.
            Interlocked.Add(ref _fileSetSize, fileSize);
            Interlocked.Increment(ref _fileCount);
        }
    }
}
