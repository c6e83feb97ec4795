/*
 * Tells whether a file opens as an iodfql whose stored kind matches a wanted iodfoq kind. Each
 * public method passes its own kind to CheckFileType, which tries to open the file first with the
 * agynah(11) kind and then with the wanted kind, and reads the stored kind back.
 */
namespace IronOcr.Extensions
{
    internal sealed class iodfon
    {
        public static bool kbiugo(string path, iodfqm mode = iodfqm.lnypwl)
        {
            return CheckFileType(path, (iodfoq)iodiil.agynah(0), mode);
        }
        public static bool kbiugp(string path, iodfqm mode = iodfqm.lnypwl)
        {
            return CheckFileType(path, (iodfoq)iodiil.agynah(1), mode);
        }
        private static bool CheckFileType(string path, iodfoq expectedType, iodfqm mode)
        {
            iodfql file = TryOpen((iodfoq)iodiil.agynah(11), path, mode);
            if (file == null)
            {
                file = TryOpen(expectedType, path, mode);
                // When neither open succeeds, the result is the same agynah(1) value returned on a
                // mismatch.
                if (file == null)
                    return iodiil.agynah(1) != 0;
            }

            int value;
            file.gtfetd(iodiio.agynar("", 61793), out value);
            iodfoq actualType = (iodfoq)value;
            // A stored kind equal to the agynah(11) kind is accepted for either wanted kind.
            if (actualType == expectedType || (int)actualType == iodiil.agynah(11))
            {
                file.Dispose();
                return iodiil.agynah(0) != 0;
            }

            file.Dispose();
            return iodiil.agynah(1) != 0;
        }

        private static iodfql TryOpen(iodfoq type, string path, iodfqm mode)
        {
            // The extension is dropped, so only the directory and base name reach the constructor.
            string directory = System.IO.Path.GetDirectoryName(path);
            string name = System.IO.Path.GetFileNameWithoutExtension(path);
            try
            {
                return new iodfql(mode, directory, name, type);
            }
            catch
            {
                return null;
            }
        }
    }
}
