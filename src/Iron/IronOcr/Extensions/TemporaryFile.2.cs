/*
 * Wraps a file that Path.GetTempFileName creates at construction, and deletes it on Dispose if it
 * still exists. It can be passed where a FileInfo is expected.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed class TemporaryFile : IDisposable
    {
        public TemporaryFile()
        {
            this.file = new FileInfo(Path.GetTempFileName());
        }

        public long Length => this.file.Length;

        public static implicit operator FileInfo(TemporaryFile @file)
        {
            return @file.file;
        }

        public void CopyTo(FileInfo destination)
        {
            // Passing overwrite false makes the copy throw if the destination exists. Refresh
            // updates the destination's cached properties.
            this.file.CopyTo(destination.FullName, false);
            destination.Refresh();
        }

        public void Dispose()
        {
            bool flag = this.file.Exists;
            if (flag)
            {
                this.file.Delete();
            }
        }

        private FileInfo file;
    }
}
