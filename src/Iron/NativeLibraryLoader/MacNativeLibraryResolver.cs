/*
 * Resolves a native library on macOS in two passes. First it tries NativeLibrary with the
 * candidate names and either the caller's directories or the default resolver. If that throws, it
 * searches the caller, fixed and environment directories for a matching file and retries with the
 * directory found plus /usr/local/.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NativeLibraryLoader
{
    internal class MacNativeLibraryResolver : NativeLibraryResolver
    {
        public override NativeLibrary GetLibrary(string libraryName,
            IEnumerable<string> LibraryNames, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null)
        {
            var paths = (Paths ?? Enumerable.Empty<string>()).ToList();

            var LNames = LibraryNames.Where(l => l.ToLower().Contains("mac")).Concat(new[] { libraryName ?? "", libraryName + ".dylib" }).Distinct().ToArray();
            PathResolver pr = new DefaultPathResolver();

            if (paths.Any())
            {
                pr = new SpecificPathResolver(paths);
            }

            // try to load using default path resolution
            try
            {
                // Exceptions here are discarded so the fallback search below gets a chance; only
                // the last load can throw to the caller.
                return new NativeLibrary(LNames, pr);
            }
            catch { }


            // All four variables are read, and the DYLD ones come first, so their directories are
            // listed before those from LD_LIBRARY_PATH and LIBRARY_PATH.
            var pEnv = GetEnvironmentPaths(new[] { "DYLD_LIBRARY_PATH", "DYLD_FALLBACK_LIBRARY_PATH", "LD_LIBRARY_PATH", "LIBRARY_PATH" });
            paths.AddRange(new[] { "/usr/lib/", "/usr/local/lib/", "/opt/local/lib/" });
            paths.AddRange(pEnv);
            pr = new SpecificPathResolver(SearchPaths(paths, LNames).ToList().Concat(new[] { "/usr/local/" }));


            return new NativeLibrary(LNames, pr);
        }
    }
}
