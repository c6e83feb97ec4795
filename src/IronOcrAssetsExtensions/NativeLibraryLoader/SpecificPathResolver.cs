/*
 * Yields candidate file paths for a native library name. For each non-null directory given at
 * construction, it yields the name directly in that directory, then in an x64 or x86 subfolder
 * matching the process bitness, and finally every candidate from PathResolver.Default. The results
 * are produced lazily, so each path is built only as the caller iterates.
 */
namespace NativeLibraryLoader
{
using IronOcr.Assets.Extensions;
    using System;
    using System.Collections.Generic;
    using System.IO;

    internal class SpecificPathResolver : PathResolver
    {
        private List<string> CustomPaths = new List<string>();
        public SpecificPathResolver(string Path)
        {
            CustomPaths.Add(Path);
        }
        public SpecificPathResolver(IEnumerable<string> Paths)
        {
            CustomPaths.AddRange(Paths);
        }
        public override IEnumerable<string> EnumeratePossibleLibraryLoadTargets(string name)
        {
            var arch = Environment.Is64BitProcess ? "x64" : "x86";
            foreach (string i in CustomPaths)
            {
                if (i != null)
                {
                    yield return Path.Combine(i, name);
                    yield return Path.Combine(i, arch, name);
                }
            }

            foreach (var i in PathResolver.Default.EnumeratePossibleLibraryLoadTargets(name))
            {
                yield return i;
            }
        }
    }
}
