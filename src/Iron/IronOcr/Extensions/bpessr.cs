/*
 * Two public methods pass a path and mode on to ypuubh and differ only in the kind value (from
 * bpeusp.vskuhm with 0 or 2), while ypuubi splits a path to build a bpesup.
 */
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed partial class bpessr
    {
        public static bool ypuubf(string path, bpesuq mode = bpesuq.dehckb)
        {
            return ypuubh(path, (bpessu)bpeusp.vskuhm(0), mode);
        }
        public static bool ypuubg(string path, bpesuq mode = bpesuq.dehckb)
        {
            return ypuubh(path, (bpessu)bpeusp.vskuhm(2), mode);
        }
        private static bpesup ypuubi(bpessu kind, string path, bpesuq mode)
        {
            // The extension of path is dropped; only the directory and the base name reach the
            // constructor.
            string directory = Path.GetDirectoryName(path),
            fileName = Path.GetFileNameWithoutExtension(path);
            try
            {
                return new bpesup(mode, directory, fileName, kind);
            }
            catch
            {
                // Any exception from the bpesup constructor becomes a null result, so callers must
                // check for null.
                return null;
            }
        }
    }
}
