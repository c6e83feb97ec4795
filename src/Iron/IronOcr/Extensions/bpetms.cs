/*
 * Owns a temporary file created on construction, exposes its length and FileInfo, can copy it to
 * another path, and deletes it on Dispose.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed class bpetms : IDisposable
    {
        private FileInfo file;
        public bpetms()
        {
            file = new FileInfo(Path.GetTempFileName());
        }

        public long ptjvav
        {
            get { return file.Length; }
        }

        public static implicit operator FileInfo(bpetms @file)
        {
            return @file.file;
        }

        public void prmwdj(FileInfo target)
        {
            // Passing false makes the copy throw if the target already exists. Refresh updates the
            // target's cached file information afterwards.
            this.file.CopyTo(target.FullName, false);
                target.Refresh();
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
