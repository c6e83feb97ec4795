/*
 * Opens an archive from a stream with ugswyw.myxwkh and lists the entries that pass IsFileEntry as
 * ZipArchiveEntryInfo wrappers. Disposing the reader disposes the archive and clears the field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IronOcr.Extensions
{
    internal class ZipArchiveReader : IDisposable
    {
        private ugswyw archive;

        public ZipArchiveReader(Stream stream, ugsxio mode, bool leaveOpen)
        {
            this.archive = ugswyw.myxwkh(stream);
        }

        public IEnumerable<ZipArchiveEntryInfo> Entries
        {
            get
            {
                // The list is built lazily. Entries are filtered and wrapped only while the caller
                // iterates, so the archive must stay open until iteration ends.
                foreach (ugswzu entry in ((IEnumerable<ugswzu>) this.archive).Where(IsFileEntry))
                {
                    yield return new ZipArchiveEntryInfo(entry);
                }
            }
        }

        void IDisposable.Dispose()
        {
            this.archive.Dispose();
            this.archive = (ugswyw) null;
        }

        private static bool IsFileEntry(ugswzu entry)
        {
            // The rkjolp flag becomes 0 or 1, and the entry is kept only when that number equals
            // ugszaq.ydkbom(2).
            return (entry.rkjolp ? 1 : 0) == ugszaq.ydkbom(2);
        }
    }
}
