/*
 * Loads a native library on Windows, Linux and macOS by building a per-platform list of candidate
 * file names and choosing a path resolver from the caller's directories. On Windows, directories
 * that hold files (and their architecture-specific native subfolders) are appended to the process
 * PATH before loading. There, a load failure is rewrapped when an MSVC build is requested and the
 * Visual C++ runtime cannot be loaded. On Linux and macOS a failed first attempt triggers a
 * recursive search below the given directories, and the folder of the first match drives a second
 * load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;

namespace NativeLibraryLoader
{
    internal static class TalneRexLibraryFactory
    {
        /// <summary>
        /// Set to true only after msvcp140.dll loads once. A failed probe leaves it false, so each
        /// later failure probes again.
        /// </summary>
        static bool _isVCRuntimeInstalled = false;

        /// <summary>
        /// With no extra candidate names, only libraryName and its platform-suffixed form are
        /// tried.
        /// </summary>
        public static NativeLibrary CreateCrossPlatformNative(string LibraryName, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null)
        {
            return CreateCrossPlatformNative(LibraryName, Enumerable.Empty<string>(), WindowsUsesMSVCBuild, Paths);
        }

        /// <summary>
        /// Only LibraryNames entries containing "tesseract" (case-insensitive) are kept, and they
        /// come first in the candidate order. The Windows branch always returns or throws, so the
        /// code after it runs only on other platforms.
        /// </summary>
        public static NativeLibrary CreateCrossPlatformNative(string libraryName, IEnumerable<string> LibraryNames, bool WindowsUsesMSVCBuild, IEnumerable<string> Paths = null)
        {
            if (Paths == null)
            {
                Paths = Enumerable.Empty<string>();
            }

            String[] PATHS = Paths.ToArray();

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // For libraryName "foo" this yields the filtered names, then "foo" and "foo-5". A
                // null name gives "" and "-5", since null concatenates as empty. Distinct drops a
                // filtered name that equals one of these.
                string[] dependencynames = LibraryNames.Where(d => d.ToLower().Contains("tesseract")).Concat(new string[2] { libraryName == null ? "" : libraryName, libraryName + "-5" }).Distinct().ToArray();
                PathResolver pathResolver = new DefaultPathResolver();
                {
                    // Relative subfolder probed under each caller path, chosen by process bitness.
                    var openJp2Directory = Environment.Is64BitProcess ? @"libraries\x64\Native" : @"libraries\x86\Native";

                    if (PATHS.Any())
                    {
                        List<string> filteredPaths = new List<string>();
                        foreach (var item in PATHS)
                        {
                            // A directory is kept only if it exists and directly holds at least
                            // one file.
                            if (Directory.Exists(item))
                            {
                                if (Directory.EnumerateFiles(item).Any())
                                    filteredPaths.Add(Path.GetFullPath(item));
                            }

                            // The architecture subfolder is checked independently, so one input
                            // path can contribute two entries.
                            var openJp2 = Path.Combine(item, openJp2Directory);
                            if (Directory.Exists(openJp2) && Directory.EnumerateFiles(openJp2).Any())
                            {
                                filteredPaths.Add(Path.GetFullPath(openJp2));
                            }
                        }

                        if (filteredPaths.Any())
                        {
                            var currentPath = Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process);

                            // New directories go after the existing PATH, so earlier PATH entries
                            // are searched first. Every call appends again, so repeated calls keep
                            // growing PATH.
                            var newPath = currentPath + Path.PathSeparator + String.Join(Path.PathSeparator.ToString(), filteredPaths);
                            Environment.SetEnvironmentVariable("PATH", newPath, EnvironmentVariableTarget.Process);

                            if (Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process) == currentPath)
                            {
                                Console.WriteLine("PMPMPMPMPMP1PMPMPPMPPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMPMP");
                            }

                            // The resolver gets only the filtered directories. If none survived,
                            // the default resolver stays in use.
                            pathResolver = new SpecificPathResolver(filteredPaths);
                        }
                    }

                    try
                    {
                        return new NativeLibrary(dependencynames, pathResolver);
                    }
                    catch (Exception ex)
                    {
                        // Only an MSVC build whose runtime probe fails is rewrapped, with the
                        // original exception kept as inner. Every other failure is rethrown
                        // unchanged, preserving its stack trace.
                        if (WindowsUsesMSVCBuild && !IsVCRuntimeInstalled())
                        {
                            var archDir = Environment.Is64BitProcess ? "x64" : "x86";
                            throw new FileLoadException(
                                $"The Visual C++ Runtime ({archDir}) is required to use {dependencynames.First()}." + Environment.NewLine + Environment.NewLine
                                    + "Please install the Visual C++ Redistributable for Visual Studio.",
                                    ex);
                        }
                        throw;
                    }
                }
            }

            // Stays empty on a platform that is neither Linux nor macOS, so the load below then
            // runs with no candidate names.
            string[] dependencynamesAlt = new string[0];

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                dependencynamesAlt = LibraryNames.Where(l => l.ToLower().Contains("tesseract")).Concat(new string[2] { libraryName == null ? "" : libraryName, libraryName + ".so" }).Distinct().ToArray();
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                dependencynamesAlt = LibraryNames.Where(l => l.ToLower().Contains("tesseract")).Concat(new string[2] { libraryName == null ? "" : libraryName, libraryName + ".dylib" }).Distinct().ToArray();
            }

            PathResolver pathResolverAlt = new DefaultPathResolver();
            {
                if (PATHS.Any())
                {
                    // Unlike on Windows, the raw paths are used unfiltered and PATH is not
                    // changed.
                    pathResolverAlt = new SpecificPathResolver(PATHS);
                }
            }

            try
            {
                return new NativeLibrary(dependencynamesAlt, pathResolverAlt);
            }
            catch
            {
                // Searches only inside the subdirectories of each given path, not the path itself.
                // Because TakeFirst is true, at most one directory comes back.
                var dependencynamesWithPath = DiscoverNixBinaries(
                    PATHS, new List<string>(), dependencynamesAlt, true)
                    .ToList();

                dependencynamesWithPath.Add(@"c:\\");

                pathResolverAlt = new SpecificPathResolver(dependencynamesWithPath);

                // If this second attempt also fails, its exception reaches the caller.
                return new NativeLibrary(dependencynamesAlt, pathResolverAlt);
            }
        }

        /// <summary>
        /// Splits each named variable on ':' and keeps trimmed, distinct entries that exist as
        /// directories, in variable order. Variables or directories that cannot be read are
        /// skipped. An entry repeated across different variables appears more than once.
        /// </summary>
        private static List<string> DiscoverNixEnvironmentPaths(string[] EVNVARS)
        {
            var pathEntries = new List<string>();

            for (int i = 0; i < EVNVARS.Length; i++)
            {
                var variableName = EVNVARS[i];
                try
                {
                    var variableValue = Environment.GetEnvironmentVariable(variableName);
                    if (!String.IsNullOrWhiteSpace(variableValue))
                    {
                        foreach (var pathentry in
                            variableValue
                                .Split(new[] { ':' })
                                .Select(t => t.Trim())
                                .Where(t => !String.IsNullOrWhiteSpace(t))
                                .Distinct())
                        {
                            try
                            {
                                if (Directory.Exists(pathentry))
                                {
                                    pathEntries.Add(pathentry);
                                }
                            }
                            catch
                            {
                                // if we don't have access to the directory, ignore
                            }
                        }
                    }
                }
                catch
                {
                    // if we don't have access to the environment variable, ignore
                }
            }

            return pathEntries;
        }

        /// <summary>
        /// For each name in turn, walks every immediate subdirectory of the base and backup
        /// directories and records each match's folder once. Exceptions per directory are
        /// swallowed, so unreadable trees simply yield nothing.
        /// </summary>
        private static IEnumerable<string> DiscoverNixBinaries(IEnumerable<string> baseDirs, IEnumerable<string> backupDirs, IEnumerable<string> LNames, bool TakeFirst)
        {
            HashSet<string> distictpaths = new HashSet<string>();

            List<string> ret = new List<string>();

            foreach (var libraryFileNote in LNames)
            {
                var dirs = new List<string>(baseDirs);
                dirs.AddRange(backupDirs);

                foreach (var dir in dirs)
                {
                    // Backup directories are searched only while nothing has been found yet. Base
                    // directories are always searched.
                    if (!baseDirs.Contains(dir) && ret.Count > 0)
                    {
                        continue;
                    }
                    try
                    {
                        if (Directory.Exists(dir))
                        {
                            foreach (var subdir in Directory.EnumerateDirectories(dir))
                            {
                                try
                                {
                                    foreach (var f in SearchFiles(subdir, libraryFileNote, TakeFirst))
                                    {
                                        var directoryOfLibrary = Path.GetDirectoryName(f);

                                        if (distictpaths.Contains(directoryOfLibrary))
                                        {
                                            continue;
                                        }

                                        distictpaths.Add(directoryOfLibrary);

                                        ret.Add(directoryOfLibrary);

                                        if (TakeFirst)
                                        {
                                            // With TakeFirst the whole search ends at the first
                                            // new folder, even if names remain unsearched.
                                            return ret;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Depth-first search: files directly in path first, then each child directory recursively.
        /// With takeFirst, a level that has matches does not descend further, but sibling subtrees
        /// are still scanned and appended. An access denial ends that level and returns what was
        /// gathered so far.
        /// </summary>
        private static List<string> SearchFiles(string path, string pattern, bool takeFirst)
        {
            List<string> results = new List<string>();
            try
            {
                results.AddRange(Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly));

                if (takeFirst && results.Count > 0)
                    return results;

                foreach (string dir in Directory.GetDirectories(path))
                    results.AddRange(SearchFiles(dir, pattern, takeFirst));
            }
            catch (UnauthorizedAccessException e)
            {}
            return results;
        }

        /// <summary>
        /// Probes by loading msvcp140.dll and disposing it at once. Any exception counts as not
        /// installed.
        /// </summary>
        private static bool IsVCRuntimeInstalled()
        {
            if (_isVCRuntimeInstalled)
                return true;

            try
            {
                using (var lib = new NativeLibrary("msvcp140.dll"))
                {
                    _isVCRuntimeInstalled = true;
                }
            }
            catch
            {}
            return _isVCRuntimeInstalled;
        }
    }
}
