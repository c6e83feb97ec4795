/*
 * Produces an ordered sequence of candidate directories for a named native library, each wrapped
 * as an rdlfmu. The candidates come from several roots: the given directory, its native subfolder,
 * the assembly's folder, a folder named by an environment variable, and the parent of the given
 * directory. GetRuntimeDirectories expands one root into runtimes paths followed by the root
 * itself. tcvjxu keeps only the paths that exist and walks the roots in that priority order. Both
 * methods are lazy iterators, so no directory is checked until a caller enumerates them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal class DirectoryDeploymentProvider : rdlfmr
    {
        /// <summary>
        /// Used only to build the name of the environment variable read in tcvjxu.
        /// </summary>
        private readonly string libraryName;

        public DirectoryDeploymentProvider(string name)
        {
            libraryName = name;
        }

        /// <summary>
        /// Yields the most specific paths first and the bare root last; a blank root yields
        /// nothing, and no path is checked for existence here.
        /// </summary>
        public static IEnumerable<string> GetRuntimeDirectories(string basePath)
        {
            if(string.IsNullOrWhiteSpace(basePath))
            {
                yield break;
            }
            var architecture = rdlflu.rbgqbw();
            var operatingSystem = rdlflu.rbgqbz();
            // With root "app", operatingSystem "linux" and architecture "x64", this gives
            // app/runtimes/linux-x64/native.
            yield return Path.Combine(basePath, @"runtimes", operatingSystem + @"-" + architecture, @"native");
            var platform = rdlflu.rbgqbx();
            // Skips an entry that would repeat the first path when both names are equal.
            if(platform.ttpdmi != operatingSystem)
            {
                yield return Path.Combine(basePath, @"runtimes", platform.ttpdmi + @"-" + architecture, @"native");
            }
            foreach (var version in rdlflu.rbgqby(platform))
            {
                // ttpdmi and each version are joined with no separator, so name "a" with version
                // "1" and architecture "x64" gives runtimes/a1-x64/native.
                yield return Path.Combine(basePath, @"runtimes", platform.ttpdmi + @"" + version + @"-" + architecture, @"native");
            }
            yield return basePath;
        }

        /// <summary>
        /// Because this is an iterator, the argument checks run only when enumeration starts: a
        /// blank directory or a null assembly throws on the first MoveNext, not at the call.
        /// </summary>
        public IEnumerable<rdlfmp> tcvjxu(string directory, Assembly assembly)
        {
            if(string.IsNullOrWhiteSpace(directory))
            {
                throw new ArgumentException(@"Assembly file path " + directory + @" was not valid", nameof(directory));
            }
            if(assembly == null)
            {
                throw new ArgumentNullException(@"Value cannot be null.", nameof(assembly));
            }
            Logger.Log(@"Assemebly Information for " + rdlflu.rbgqbz() + @" (" + rdlflu.rbgqbw(), ConsoleColor.DarkYellow);
            var basePath = directory;
            var nativePath = Path.Combine(basePath, @"native");
            // May be null or empty; the blank check before the assembly root is used skips it in
            // that case.
            var assemblyDirectory = Path.GetDirectoryName(assembly.Location);
            foreach (var item in DirectoryDeploymentProvider.GetRuntimeDirectories(basePath))
            {
                if (Directory.Exists(item))
                {
                    yield return new rdlfmu(item);
                }
            }
            foreach (var item in DirectoryDeploymentProvider.GetRuntimeDirectories(nativePath))
            {
                if (Directory.Exists(item))
                {
                    yield return new rdlfmu(item);
                }
            }
            // Uses an exact string comparison, so the assembly root is skipped when it is spelled
            // the same as the given directory, which avoids yielding the same candidates twice.
            if(basePath != assemblyDirectory && !string.IsNullOrWhiteSpace(assemblyDirectory))
            {
                foreach (var item in DirectoryDeploymentProvider.GetRuntimeDirectories(assemblyDirectory))
                {
                    if (Directory.Exists(item))
                    {
                        yield return new rdlfmu(item);
                    }
                }
            }
            // For libraryName "ocr" the variable read is OCR_BINARY_PATH; it is used only when it
            // names an existing directory.
            var environmentPath = Environment.GetEnvironmentVariable((libraryName + @"_BINARY_PATH").ToUpper());
            if(!string.IsNullOrWhiteSpace(environmentPath) && Directory.Exists(environmentPath))
            {
                foreach (var item in DirectoryDeploymentProvider.GetRuntimeDirectories(environmentPath))
                {
                    if (Directory.Exists(item))
                    {
                        yield return new rdlfmu(item);
                    }
                }
            }
            // On Linux, an entry built from null is yielded after the explicit roots and before
            // the parent-directory candidates.
            if(RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                yield return new rdlfmu(null);
            }
            // GetParent returns null for a root directory, in which case the last block is
            // skipped.
            var parentDirectory = Directory.GetParent(directory)?.FullName;
            if(!string.IsNullOrWhiteSpace(parentDirectory))
            {
                foreach (var item in DirectoryDeploymentProvider.GetRuntimeDirectories(parentDirectory))
                {
                    if (Directory.Exists(item))
                    {
                        yield return new rdlfmu(item);
                    }
                }
            }
        }
    }
}
