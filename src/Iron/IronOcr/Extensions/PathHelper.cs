using System;
using System.Diagnostics.Contracts;
using IronOcr.Extensions;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Contains helper methods that resolve file system paths.
    /// </summary>
    internal static class PathHelper
    {
        /// <summary>
        /// Replaces a leading marker character in <paramref name="path"/> with <see cref="AppDomain.BaseDirectory"/>.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ExpandBaseDirectory(string path)
        {
            if (!string.IsNullOrEmpty(path) && path.Length >= bpeusp.vskuhm(3) && path[bpeusp.vskuhm(2)] == bpeusp.vskuhm(172)) {return AppDomain.CurrentDomain.BaseDirectory + path.Substring(bpeusp.vskuhm(0));}else{return path;}
        }

        public static string GetFullDirectoryPath(string path) {
            bpetxx.lyhfga(bpeuss.vskuhw("", 60451), path);
            path = ExpandBaseDirectory(path);
            path = System.IO.Path.GetFullPath(path);
            bpetxx.lyhffw(bpeuss.vskuhw("", 60451), System.IO.Directory.Exists(path), bpeuss.vskuhw("", 61794) + path);
            return path;
        }
    }
}
