/*
 * Wraps one bpesrt record, exposing its ijjkup value as an integer Id and its ijjkud path both
 * whole and cut down to the file name; Update passes a string and a flag-chosen bpesrj value to
 * lopgrv.
 */
using System.IO;

namespace IronOcr.Extensions
{
    internal class FileEntry
    {
        private readonly bpesrt entry;

        public FileEntry(bpesrt source)
        {
            entry = source;
        }

        public int Id
        {
            get
            {
                return (int)entry.ijjkup;
            }
        }

        public string Name
        {
            get
            {
                return Path.GetFileName(entry.ijjkud);
            }
        }

        public string FullPath
        {
            get
            {
                return entry.ijjkud;
            }
        }

        internal void Update(string value, bool primary)
        {
            // primary picks the bpeusp.vskuhm result for 0, otherwise for 3, cast to bpesrj.
            entry.lopgrv(value, (bpesrj)(primary ? bpeusp.vskuhm(0) : bpeusp.vskuhm(3)));
        }
    }
}
