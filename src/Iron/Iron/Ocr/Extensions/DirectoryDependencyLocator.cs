/*
 * Finds folders that may hold a native library and wraps each one that exists as a deployment for
 * the caller to try in order. GetCandidateFolders turns one root into more specific subfolder
 * paths, built from the current OS, architecture, platform family and its versions, and ends with
 * the root itself. jragvg applies it in turn to the given folder, a fixed subfolder of it, the
 * assembly's directory, a folder named by an environment variable and the folder's parent. Only
 * paths that exist are kept. Both methods are lazy iterators, so nothing is checked or probed
 * until enumeration starts, and a caller that stops early skips the remaining probes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Dependency location strategy that yields each existing candidate folder
    /// for native dependencies.
    /// </summary>
    internal class DirectoryDependencyLocator : wflspj
    {
        /// <summary>
        /// Only used to build the environment variable name read in jragvg; it has no effect on the
        /// folders derived from libraryFolder.
        /// </summary>
        private readonly string libraryName;

        /// <summary>
        /// A simple strategy for loading native dependencies
        /// </summary>
        public DirectoryDependencyLocator(string libraryName)
        {
            this.libraryName = libraryName;
        }

        /// <summary>
        /// Builds candidate folders under one root, from most to least specific, ending with the
        /// root itself.
        /// </summary>
        public static IEnumerable<string> GetCandidateFolders(string folder)
        {
            // Because this is an iterator, the check runs on the first MoveNext, and a null, empty
            // or whitespace root gives an empty sequence rather than an error.
            if (string.IsNullOrWhiteSpace(folder))
            {
                yield break;
            }

            var architecture = wflsom.ggfajl();
            var os = wflsom.ggfajr();
            // Most specific path: the root, a fixed subfolder, the OS and architecture joined into
            // one segment, then a final fixed segment. Paths are only built here; the caller tests
            // whether they exist.
            yield return Path.Combine(folder, wfltgv.tjvwbb(9075), string.Concat(os, wfltgv.tjvwbb(9086), architecture), wfltgv.tjvwbb(9084));

            var platform = wflsom.ggfajp();
            // A platform family that differs from the OS also gets a family folder.
            if (platform.ajgvjm != os)
            {
                yield return Path.Combine(folder, wfltgv.tjvwbb(9075), string.Concat(platform.ajgvjm, wfltgv.tjvwbb(9086), architecture), wfltgv.tjvwbb(9084));
            }

            // Worked count: when the family equals the OS and ggfajq yields two versions, the
            // sequence holds four paths: the OS path, two version paths and the root.
            foreach (var version in wflsom.ggfajq(platform))
            {
                yield return Path.Combine(folder, wfltgv.tjvwbb(9075), string.Concat(platform.ajgvjm, wfltgv.tjvwbb(9065), version, wfltgv.tjvwbb(9086), architecture), wfltgv.tjvwbb(9084));
            }

            yield return folder;
        }

        /// <summary>
        /// Yields a deployment for each existing candidate folder of the given library
        /// </summary>
        public IEnumerable<wflsph> jragvg(string libraryFolder, Assembly assembly)
        {
            // These checks run on the first MoveNext, not when jragvg is called, so bad arguments
            // surface only when enumeration starts.
            if (string.IsNullOrWhiteSpace(libraryFolder))
            {
                throw new ArgumentException($"Library name must be valid assembly name. BAD argument \"{libraryFolder}\"", wfltgv.tjvwbb(8724));
            }

            if (assembly == null)
            {
                throw new ArgumentNullException("assembly", wfltgv.tjvwbb(8718));
            }

            Logger.Log($"[ABCD.{wflsom.ggfajr()}.{wflsom.ggfajl()}] ", ConsoleColor.Cyan);

            var folder = libraryFolder;
            // The second root, a fixed subfolder of libraryFolder, is searched right after
            // libraryFolder itself.
            var folderB = Path.Combine(folder, wfltgv.tjvwbb(8868));

            // This can be null or empty when Location is empty, which the whitespace test below
            // guards against.
            var executingAssemblyDirectory = Path.GetDirectoryName(assembly.Location);

            foreach (var candidate in GetCandidateFolders(folder))
            {
                if (Directory.Exists(candidate))
                {
                    yield return new wflspm(candidate);
                }
            }

            foreach (var candidate in GetCandidateFolders(folderB))
            {
                if (Directory.Exists(candidate))
                {
                    yield return new wflspm(candidate);
                }
            }

            // This is an exact ordinal string comparison, so only an identical path is skipped; a
            // trailing separator or different casing makes the assembly directory be probed a
            // second time.
            if (folder != executingAssemblyDirectory)
            {
                if (!string.IsNullOrWhiteSpace(executingAssemblyDirectory))
                {
                    foreach (var candidate in GetCandidateFolders(executingAssemblyDirectory))
                    {
                        if (Directory.Exists(candidate))
                        {
                            yield return new wflspm(candidate);
                        }
                    }
                }
            }

            // Example: a libraryName of "tess" reads TESS_BINDIR. An unset variable or a missing
            // folder is skipped without error.
            var bin = Environment.GetEnvironmentVariable($"{libraryName}_BINDIR".ToUpper());
            if (!string.IsNullOrWhiteSpace(bin) && Directory.Exists(bin))
            {
                foreach (var candidate in GetCandidateFolders(bin))
                {
                    if (Directory.Exists(candidate))
                    {
                        yield return new wflspm(candidate);
                    }
                }
            }

            // On Linux, or where the OS description contains darwin, a deployment with no folder
            // is yielded before the parent-folder candidates, so it is tried ahead of them.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) || RuntimeInformation.OSDescription.ToLower().Contains("darwin"))
            {
                yield return new wflspm(null);
            }

            // GetParent returns null for a root path, and the null-conditional passes that on as
            // null, so the block below is skipped.
            var parentFolder = Directory.GetParent(libraryFolder)?.FullName;

            if (!string.IsNullOrWhiteSpace(parentFolder))
            {
                foreach (var candidate in GetCandidateFolders(parentFolder))
                {
                    if (Directory.Exists(candidate))
                    {
                        yield return new wflspm(candidate);
                    }
                }
            }
        }
    }
}
