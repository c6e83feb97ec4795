/*
 * Wraps one ugswzu archive entry and exposes its size, full path and file name. It can also
 * extract the entry to a file, with the overwrite flag mapped onto a ugswzk option for uykluv.
 */
using System.IO;

namespace IronOcr.Extensions
{
    internal class ZipArchiveEntryInfo
    {
        private readonly ugswzu entry;

        public ZipArchiveEntryInfo(ugswzu entry)
        {
            this.entry = entry;
        }

        public int Size
        {
            get
            {
                return (int) this.entry.rkjolm;
            }
        }

        public string Name
        {
            get
            {
                // Path.GetFileName keeps only the part after the last directory separator, so
                // "docs/a.txt" gives "a.txt".
                return Path.GetFileName(this.entry.rkjola);
            }
        }

        public string FullName
        {
            get
            {
                return this.entry.rkjola;
            }
        }

        internal void ExtractToFile(string path, bool overwrite)
        {
            // True and false each pick a different ugszaq.ydkbom value, cast to ugswzk.
            this.entry.uykluv(path, (ugswzk) (overwrite ? ugszaq.ydkbom(0) : ugszaq.ydkbom(3)));
        }
    }
}
