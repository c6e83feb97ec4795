/*
 * Base for the platform resolvers, supplying the helpers they share for directory discovery.
 * GetEnvironmentPaths turns colon-separated environment variables into a list of existing
 * directories. SearchPaths walks those directories for the first file matching any candidate name
 * and hands back its folder for a SpecificPathResolver. Failures throughout are swallowed, so an
 * empty result rather than an exception signals that nothing was found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NativeLibraryLoader
{
    internal abstract class NativeLibraryResolver
    {
        /// <summary>
        /// Caches only a positive probe result: once true it stays true, while a false value lets
        /// the next call probe again.
        /// </summary>
        protected bool _isVCRuntimeInstalled = false;
        public abstract NativeLibrary GetLibrary(string libraryName, IEnumerable<string> LibraryNames,
            bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null);

        public NativeLibrary CreateCrossPlatformNative(string LibraryName, bool WindowsUsesMSVCBuild,
            IEnumerable<string> Paths = null)
        {
            // With no extra names, the Linux and Mac resolvers reduce their candidates to the
            // given name and its .so or .dylib form.
            return GetLibrary(LibraryName, Enumerable.Empty<string>(), WindowsUsesMSVCBuild,Paths);
        }

        protected List<string> GetEnvironmentPaths(string[] vars)
        {
            var paths = new List<string>();

            for (var i = 0; i < vars.Length; i++)
            {
                var v = vars[i];
                try
                {
                    var EnvPths = Environment.GetEnvironmentVariable(v);
                    if (!string.IsNullOrWhiteSpace(EnvPths))
                    {
                        // Entries are split on ':', trimmed, stripped of blanks and de-duplicated
                        // within one variable only. The same directory appearing in two variables
                        // is therefore added twice.
                        var pths = EnvPths.Split(':').Select(t => t.Trim()).Where(t => !string.IsNullOrWhiteSpace(t)).Distinct();
                        foreach (var pth in pths)
                        {
                            try
                            {

                                // Entries that do not exist are dropped, and an exception from one
                                // entry skips just that entry.
                                if (Directory.Exists(pth))
                                {
                                    paths.Add(pth);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
            }


            return paths;
        }

        /// <summary>
        /// Tries each name as a file pattern against every directory in order and returns as soon
        /// as a match is found. The result therefore holds at most one directory. For example, with
        /// pattern libfoo.so and /usr/lib/x86_64-linux-gnu/libfoo.so present, searching /usr/lib
        /// returns ["/usr/lib/x86_64-linux-gnu"]. If nothing matches, the list is empty.
        /// </summary>
        protected IEnumerable<string> SearchPaths(IEnumerable<string> paths, IEnumerable<string> LNames)
        {
            IEnumerable<string> rpaths = null;

            var dirs = new HashSet<string>();
            var searched = new List<string>();
            foreach (var pattern in LNames)
            {

                var ReducedPaths = new List<string>(paths);
                foreach (var path in ReducedPaths)
                {
                    if (!paths.Contains(path) && searched.Count > 0)
                    {
                        continue;
                    }

                    // check to make sure it exists before searching it (so we don't accidentally pickup non existent directory names in the path var
                    try
                    {
                        if (Directory.Exists(path))
                        {
                            // search 2 directories here, there seems to be some common structure of a product directory followed by an arb. session directory followed by
                            // product files. Directorys and directory searching is slow. So we search down the directory and not across each level first
                            foreach (string subDir in Directory.EnumerateDirectories(path))
                            {
                                try
                                {
                                    foreach (string d in SearchFiles(subDir, pattern))
                                    {
                                        var dname = Path.GetDirectoryName(d);
                                        if (!dirs.Contains(dname))
                                        {
                                            dirs.Add(dname);
                                            searched.Add(dname);
                                            rpaths = searched;
                                            return rpaths;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

            }

            return searched;
        }


        /// <summary>
        /// Depth-first search that stops descending as soon as one folder holds a match. It returns
        /// that folder's matches, or else every match gathered from its subtrees. Only
        /// access-denied errors are caught here; other I/O exceptions propagate to SearchPaths,
        /// which skips that subdirectory.
        /// </summary>
        private List<string> SearchFiles(string path, string pattern)
        {
            var paths = new List<string>();
            try
            {
                paths.AddRange(Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly));
                if (paths.Count > 0)
                {
                    return paths;
                }

                string[] dirs = Directory.GetDirectories(path);
                for (int i = 0; i < dirs.Length; ++i)
                {
                    string d = dirs[i];
                    paths.AddRange(SearchFiles(d, pattern));
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            return paths;
        }

        /// <summary>
        /// Probes by loading the library and disposing it at once, and any load exception counts as
        /// not installed.
        /// </summary>
        protected bool IsVCRuntimeInstalled()
        {
            if (_isVCRuntimeInstalled) return true;

            try
            {
                using (var vcruntime140dll = new NativeLibrary("vcruntime140.dll"))
                {
                    // If the library loads, the runtime is installed
                    _isVCRuntimeInstalled = true;
                }
            }
            catch
            {
                // VC Runtime is not installed
            }

            return _isVCRuntimeInstalled;
        }
    }

}
