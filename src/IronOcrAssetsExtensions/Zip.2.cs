/*
 * Wraps a tlpzkf archive, read from a stream, in a ZipArchive and ZipArchiveEntry pair. Entries
 * skips items whose uuymod flag is set and wraps each remaining one. Each entry exposes its size,
 * its stored path with and without folders, and a call that extracts it to a file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace IronOcr.Assets.Extensions
{
    internal sealed class ZipArchive : IDisposable
    {
        private tlpzkf zipFile;

        public ZipArchive(Stream stream, tlpzut mode, bool leaveOpen)
        {
            zipFile = tlpzkf.rrqtlf(stream);
        }

        public IEnumerable<ZipArchiveEntry> Entries
        {
            get
            {
                // Lazy, so every enumeration filters the archive again, and enumerating after
                // Dispose has set zipFile to null throws a NullReferenceException.
                foreach (tlpzld entry in zipFile.Where(e => !e.uuymod))
                    yield return new ZipArchiveEntry(entry);
            }
        }

        void IDisposable.Dispose()
        {
            zipFile.Dispose();
            zipFile = null;
        }
    }

    internal sealed class ZipArchiveEntry
    {
        private readonly tlpzld entry;

        public ZipArchiveEntry(tlpzld entry)
        {
            this.entry = entry;
        }

        public int Length
        {
            get
            {
                return (int)entry.uuymnz;
            }
        }

        public string Name
        {
            get
            {
                return Path.GetFileName(entry.uuymoa);
            }
        }

        public string FullName
        {
            get
            {
                return entry.uuymoa;
            }
        }

        internal void ExtractToFile(string destinationFileName, bool overwrite)
        {
            // The overwrite flag picks one of two tlpzkt values, which are passed as the extract
            // mode.
            entry.tcrslz(destinationFileName, (tlpzkt)(overwrite ? tlqbmv.cxgscu(0) : tlqbmv.cxgscu(20)));
        }
    }
}
