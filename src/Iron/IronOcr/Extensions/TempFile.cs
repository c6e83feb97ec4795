/*
 * Creates an empty temporary file on disk, exposes it as a FileInfo, and deletes it on Dispose if
 * it still exists.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
    sealed class TempFile : IDisposable
    {
        FileInfo file;

        public TempFile()
        {
            file = new FileInfo(Path.GetTempFileName());
        }

        public long Length
        {
            get { return file.Length; }
        }

        public static implicit operator FileInfo(TempFile tempFile)
        {
            return tempFile.file;
        }

        public void CopyTo(FileInfo destination)
        {
            file.CopyTo(destination.FullName, true);
            // Refresh drops the destination's cached state, so its Length and Exists reflect the
            // copied file.
            destination.Refresh();
        }

        public void Dispose()
        {
            if (file.Exists)
            {
                file.Delete();
            }
        }
    }
}
