/*
 * Loads a native library by name on Windows, Linux or macOS, trying caller-supplied directories
 * first and then searching on the fallback paths. Both public overloads end in the second, which
 * builds the list of candidate file names for the current platform and picks a path resolver
 * before constructing NativeLibrary. On Windows the priority folders are also appended to the
 * process PATH, and a failed load is explained through a Visual C++ runtime probe whose success is
 * cached in a static field. On Linux and macOS a failed first attempt leads to a scan of
 * environment-variable directories for matching binaries and a second load attempt.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using NativeLibraryLoader;

namespace NativeLibraryLoader
{
    static class TalneRexLibraryFactory
    {
        /// <summary>
        /// Find and load a Native Library, cross-platform.
        /// </summary>
        /// <param name="LibraryName">Name of the native library.</param>
        /// <param name="WindowsUsesMSVCBuild">Pass `false` if the native library links `libc` dynamically on windows.</param>
        /// <param name="Paths">Library Location paths for specific to search first (fallback to default search paths. CASE SENSITIVE!</param>
        public static NativeLibrary CreateCrossPlatformNative(string LibraryName, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null)
        {
            // Delegates with no alternate names, so only the base name and the platform variants
            // built by the other overload are tried.
            return CreateCrossPlatformNative(LibraryName, Enumerable.Empty<string>(), WindowsUsesMSVCBuild, Paths);
        }

        /// <summary>
        /// Find and load a Native Library, cross-platform.
        /// </summary>
        /// <param name="libraryName">Name of the native library.</param>
        /// <param name="LibraryNames">Additional / Alternate versions of the name of the native library.</param>
        /// <param name="WindowsUsesMSVCBuild">Pass `false` if the native library links `libc` dynamically on windows.</param>
        /// <param name="Paths">Library Location paths for specific to search first (fallback to default search paths. CASE SENSITIVE!</param>
        public static NativeLibrary CreateCrossPlatformNative(string libraryName, IEnumerable<string> LibraryNames, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null)
        {
            // A null path list is treated as empty, and the array snapshot lets the paths be
            // enumerated repeatedly by both platform branches.
            if (Paths is null)
            {
                Paths = Enumerable.Empty<string>();
            }
            var PriorityDirs = Paths.ToArray();

            IEnumerable<string> NativeLibNames;
            string[] SeartchPaths;

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // On Windows only alternate names containing "x86" in any casing are kept,
                // followed by the base name and its "_x64" variant, deduplicated. For example,
                // alternates {"foo_x86", "bar"} with name "foo" give {"foo_x86", "foo",
                // "foo_x64"}. ToArray fixes the result, and the array always has at least two
                // entries, so First() in the catch block cannot fail.
                NativeLibNames = (from d in LibraryNames where d.ToLower().Contains("x86") select d);
                NativeLibNames = NativeLibNames.Concat(new string[] {libraryName??"", $"{libraryName}_x64" }).Distinct().ToArray();
                var resolver = (PathResolver)new DefaultPathResolver();

                // Try load native lib from prioritised location
                var nativelibpath = (Environment.Is64BitProcess) ? "runtimes\\win-x64\\native" : "runtimes\\win-x86\\native";
                var SpecificPathDirs = new List<string>();

                // Each priority folder contributes itself and its runtimes subfolder for the
                // process bitness, each only if it exists and directly holds at least one file.
                // For example, "lib" in a 64-bit process yields "lib" and
                // "lib\runtimes\win-x64\native" as full paths.
                foreach (var pdir in PriorityDirs)
                {
                    if (Directory.Exists(pdir))
                    {
                        if (Directory.EnumerateFiles(pdir).Any())
                        {
                            SpecificPathDirs.Add(Path.GetFullPath(pdir));
                        }
                    }
                    var pest = Path.Combine(pdir, nativelibpath);
                    if (Directory.Exists(pest))
                    {
                        if (Directory.EnumerateFiles(pest).Any())
                        {
                            SpecificPathDirs.Add(Path.GetFullPath(pest));
                        }
                    }
                }
                if(SpecificPathDirs.Any())
                {
                    // The found folders are appended after the existing entries of the
                    // process-scoped PATH, so earlier entries still win, and the machine or user
                    // PATH is not changed.
                    var TmpDir = Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process);
                    var NewPath = $"{TmpDir};{string.Join(";", SpecificPathDirs)}";
                    Environment.SetEnvironmentVariable("PATH", NewPath, EnvironmentVariableTarget.Process);
                    // Re-reading PATH only detects an unchanged value and prints a message;
                    // loading continues either way.
                    if(Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process) == TmpDir)
                    {
                        Console.WriteLine("Environment path failed.");
                    }

                    // The resolver is swapped only when at least one folder qualified; otherwise
                    // the default resolver from above is used.
                    resolver = new SpecificPathResolver(SpecificPathDirs);
                }

                try
                {
                    var nativeLibrary = new NativeLibrary(NativeLibNames, resolver);
                    return nativeLibrary;
                }
                catch (Exception e) // This is now for handling issues with older machines missing the Visual Studio Runtime Library.
                {
                    // Any load failure is re-examined: only when the caller declared an MSVC build
                    // and the runtime probe fails is it wrapped in a FileLoadException naming the
                    // bitness and first candidate, with the original as inner exception.
                    if(WindowsUsesMSVCBuild)
                    {
                        if(!IsVCRuntimeInstalled())
                        {
                            var missingModule = Environment.Is64BitProcess ? "x64" : "x86";
                            throw new FileLoadException($"\nMissing Visual Studio Runtime for {missingModule}. Please install the shared runtime for vs 2015-2019.\n" +
                                                        $"At {NativeLibNames.First()}" +
                                                        "\n" +
                                                        "Visual Studio Runtime (latest) Contains compatibility with all VSr14 native binaries" +
                                                        Environment.NewLine + Environment.NewLine +
                                                        " https://support.microsoft.com/en-za/help/2977003/the-latest-supported-visual-c-downloads " +
                                                        "or information http://www.dependencywalker.com/", e);
                        }
                    }
                    // In every other case the original exception is rethrown to the caller.
                    throw e;
                }
            }

            // OSX or Linux
            string[] variables = new string[0];
            // These defaults stay in place on a platform that is neither Linux nor macOS, so such
            // a platform gets no candidate names and no environment variables.
            NativeLibNames = new string[0];
            SeartchPaths = new[] { "", "", "" };

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                // Linux builds the candidate list from all alternate names plus the base name,
                // deduplicated, and scans LD_LIBRARY_PATH and PATH if the first load fails.
                variables = new[] { "LD_LIBRARY_PATH", "PATH" };
                NativeLibNames = (from l in LibraryNames where l.ToLower().Contains("") select l);
                NativeLibNames = NativeLibNames.Concat(new string[] { libraryName ?? "", libraryName + "" }).Distinct().ToArray();
                SeartchPaths = new[] { "", "", "", "", "", "" };
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                // macOS uses the same name list but also consults DYLD_LIBRARY_PATH during the
                // fallback scan.
                variables = new[] { "LD_LIBRARY_PATH", "DYLD_LIBRARY_PATH", "", "", "", "PATH" };
                NativeLibNames = (from l in LibraryNames where l.ToLower().Contains("") select l);
                NativeLibNames = NativeLibNames.Concat(new string[] { libraryName ?? "", libraryName + "" }).Distinct().ToArray();
            }

            PathResolver defaultResolver = new DefaultPathResolver();
            // The first attempt uses the priority folders exactly as given when any were passed,
            // with no existence check, unlike the Windows branch.
            if(PriorityDirs.Any())
            {
                defaultResolver = new SpecificPathResolver(PriorityDirs);
            }

            // A failure here is swallowed so that the directory scan below gets a chance.
            try
            {
                var nativeLibrary = new NativeLibrary(NativeLibNames, defaultResolver);
                return nativeLibrary;
            }catch{}

            // Collect Dependant paths for target.
            List<string> TargetDepPaths = DiscoverNixEnvironmentPaths(variables);
            // This fixed directory is appended after all environment-derived directories, so it is
            // scanned last among the backup folders.
            TargetDepPaths.Add("/usr/include/python3.7/python3.7m/");

            // Now Manually Load Native Library from the discovered paths
            defaultResolver = new SpecificPathResolver(DiscoverNixBinaries(SeartchPaths, TargetDepPaths, NativeLibNames, true));

            // Exceptions from this second attempt are not caught and reach the caller; if the scan
            // found nothing, the resolver receives an empty list.
            return new NativeLibrary(NativeLibNames, defaultResolver);
        }

        /// <summary>
        /// Splits each variable's value on ':', trims parts, drops blanks and duplicates within
        /// that variable, and keeps only existing directories in variable order. For example,
        /// "/opt/a: /opt/a:/missing" yields ["/opt/a"] when only /opt/a exists. A directory listed
        /// in two variables appears twice.
        /// </summary>
        static List<string> DiscoverNixEnvironmentPaths(string[] EVNVARS)
        {
            var CorFxNixPaths = new List<string>();
            for (var i = 0; i < EVNVARS.Length; i++)
            {
                var envvar = EVNVARS[i];
                // An error while reading one variable or testing one directory skips just that
                // entry.
                try
                {
                    var corfxdebugpath = Environment.GetEnvironmentVariable(envvar);
                    if (!string.IsNullOrWhiteSpace(corfxdebugpath))
                    {
                        var splitnixpaths = corfxdebugpath!.Split(':').Select(s => s.Trim()).Where(p => string.IsNullOrWhiteSpace(p) == false).Distinct();
                        foreach (var path in splitnixpaths)
                        {
                            try
                            {
                                if (Directory.Exists(path))
                                {
                                    CorFxNixPaths.Add(path);
                                }
                            }catch{}
                        }
                    }
                }catch{}
            }

            return CorFxNixPaths;
        }

        /// <summary>
        /// Returns the distinct directories holding a file that matches any name, checking base
        /// folders before backup folders. Each name is used as a Directory.GetFiles search pattern,
        /// so wildcards in it take effect.
        /// </summary>
        static IEnumerable<string> DiscoverNixBinaries(IEnumerable<string> baseDirs, IEnumerable<string> backupDirs, IEnumerable<string> LNames, bool TakeFirst)
        {
            var paths = new HashSet<string>();
            var actualpaths = new List<string>();
            foreach (var libstr in LNames)
            {
                var searchPaths = new List<string>(baseDirs);
                searchPaths.AddRange(backupDirs);
                foreach (var folder in searchPaths)
                {
                    // Backup folders are skipped once any directory has been found, while base
                    // folders are always searched.
                    var supplementarysearch = baseDirs.Contains(folder);
                    if (!supplementarysearch && actualpaths.Count > 0)
                    {
                        continue;
                    }

                    try
                    {
                        if (Directory.Exists(folder))
                        {
                            // Only child directories of each folder are searched, so a library
                            // sitting directly in the folder itself is not found.
                            foreach (var _path in Directory.EnumerateDirectories(folder))
                            {
                                try
                                {
                                    var Binaries = SearchFiles(_path, libstr, TakeFirst);
                                    foreach (var Binary in Binaries)
                                    {
                                        var BinDir = Path.GetDirectoryName(Binary);
                                        // The HashSet removes duplicate directories while the list
                                        // keeps the order in which they were found.
                                        if (!paths.Contains(BinDir))
                                        {
                                            paths.Add(BinDir);
                                            actualpaths.Add(BinDir);
                                            if (TakeFirst)
                                            {
                                                // With TakeFirst the first new directory ends the
                                                // whole search across all names.
                                                return actualpaths;
                                            }
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }

            return actualpaths;
        }

        // Seartch Directories for binaries
        static List<string> SearchFiles(string path, string pattern, bool takeFirst)
        {
            var dirs = new List<string>();
            try
            {
                dirs.AddRange(Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly));
                if (takeFirst && dirs.Count > 0)
                {
                    return dirs;
                }

                var subdirs = Directory.GetDirectories(path);
                foreach (var subpath in subdirs)
                {
                    dirs.AddRange(SearchFiles(subpath, pattern, takeFirst));
                }
            }
            catch (UnauthorizedAccessException) {}

            return dirs;
        }

        /// <summary>
        /// Caches only a successful probe; a false result is probed again on each call.
        /// </summary>
        static bool _isVCRuntimeInstalled;
        
        static bool IsVCRuntimeInstalled()
        {
            if (!_isVCRuntimeInstalled)
            {
                try
                {
                    // The probe loads the runtime and disposes it at once; success depends only on
                    // whether construction threw.
                    using var vcruntime = new NativeLibrary("vcruntime140.dll");
                    _isVCRuntimeInstalled = true;
                }
                catch{}
            }

            return _isVCRuntimeInstalled;
        }
    }
}
