/*
 * Resolves paths given relative to the application base directory and checks that directory paths
 * exist.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
    internal static class iodhcu
    {
        public static string fglsuu(string path)
        {
            // A path of two or more characters that starts with a backslash has that character
            // replaced by the base directory, so "\data" becomes BaseDirectory + "data".
            if (!string.IsNullOrEmpty(path) && path.Length >= 2 && path[0] == 92)
                return AppDomain.CurrentDomain.BaseDirectory + path.Substring(1);
            return path;
        }

        public static string fglsuv(string path)
        {
            iodhcv.routrs(nameof(path), path);
            path = System.IO.Path.GetFullPath(path);
            iodhcv.routro(nameof(path), Directory.Exists(path), "Directory does not exist: " + path);
            path = fglsuu(path);
            return path;
        }
    }
}
