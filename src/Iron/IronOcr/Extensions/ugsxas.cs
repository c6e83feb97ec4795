/*
 * Two public entry points forward a path and scope to bwduux with different kinds, while OpenEntry
 * splits a path into its directory and extension-free name to construct a ugsxcq.
 */
using System.IO;

namespace IronOcr.Extensions
{
    internal sealed partial class ugsxas
    {
        public static bool bwduuv(string path, ugsxcr scope = ugsxcr.pmorwk)
        {
            return bwduux(path, (ugsxav)ugszaq.ydkbom(0), scope);
        }

        public static bool bwduuw(string path, ugsxcr scope = ugsxcr.pmorwk)
        {
            return bwduux(path, (ugsxav)ugszaq.ydkbom(2), scope);
        }

        private static ugsxcq OpenEntry(ugsxav kind, string path, ugsxcr scope)
        {
            string str = Path.GetDirectoryName(path);
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(path);
            try
            {
                return new ugsxcq(scope, str, fileNameWithoutExtension, kind);
            }
            catch
            {
                // Any exception from the constructor is swallowed, so callers must treat null as
                // failure to open.
                return null;
            }
        }
    }
}
