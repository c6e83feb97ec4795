/*
 * Lists the folders where the package's native components might be, returning only folders that
 * exist. GetPathFromEnvironment turns one base directory into candidate runtime subfolders and
 * then the base itself. GetPaths applies it, in this order, to the package directory, its
 * subfolder, the executing assembly's folder, a folder named by an environment variable, and the
 * package directory's parent. Results are produced lazily, so callers can stop at the first folder
 * that works.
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
    /// A class that finds IronOCR native component folders, e.g. if the customer installs the NuGet package manually
    /// </summary>
    internal class IronOcrLocalPathFinder : LocalPathFinder
    {
        /// <summary>
        /// Set by the constructor and used only to build the environment variable name; the
        /// directories in GetPaths come from that method's own argument.
        /// </summary>
        private readonly string nuGetPackageName;

        public IronOcrLocalPathFinder(string nugetPackageName)
        {
            nuGetPackageName = nugetPackageName;
        }

        /// <summary>
        /// Yields candidates without checking that they exist; a null, empty or whitespace
        /// directory yields nothing at all.
        /// </summary>
        public static new IEnumerable<string> GetPathFromEnvironment(string directory)
        {
            if (string.IsNullOrWhiteSpace(directory))
            {
                yield break;
            }

            var architecture = RuntimeIdentifierHelper.GetArchitecture();
            var operatingSystem = RuntimeIdentifierHelper.GetOperatingSystem();
            yield return Path.Combine(directory, "RUNTIMES_FOLDER", operatingSystem + "RID_SEPARATOR" + architecture, "NATIVE_FOLDER");

            var platform = RuntimeIdentifierHelper.GetCurrentPlatform();
            // A second OS-specific candidate is added only when the platform's OS name differs
            // from the one already used, so the same folder is not probed twice.
            if (platform.OsName != operatingSystem)
            {
                yield return Path.Combine(directory, "RUNTIMES_FOLDER", platform.OsName + "RID_SEPARATOR" + architecture, "NATIVE_FOLDER");
            }

            foreach (var version in RuntimeIdentifierHelper.GetVersions(platform))
            {
                yield return Path.Combine(directory, "RUNTIMES_FOLDER", platform.OsName + "VERSION_SEPARATOR" + version + "RID_SEPARATOR" + architecture, "NATIVE_FOLDER");
            }

            // The base directory comes last, so any matching runtime-specific subfolder is probed
            // before it.
            yield return directory;
        }

        /// <summary>
        /// Because this is an iterator, the argument checks below run only when enumeration begins,
        /// not when the method is called.
        /// </summary>
        public new IEnumerable<ProbedPath> GetPaths(string nugetPackageName, Assembly executingAssembly)
        {
            if (string.IsNullOrWhiteSpace(nugetPackageName))
            {
                throw new ArgumentException(
                    $"'{nugetPackageName}' cannot be empty. Provide nugetPackageName argument, e.g. 'Tesseract'", nameof(nugetPackageName));
            }

            if (executingAssembly == null)
            {
                throw new ArgumentNullException("executingAssembly", "provide executingAssembly value");
            }

            Logger.Log($"IronOCR deloyment for version:" + RuntimeIdentifierHelper.GetOperatingSystem() + "    Detected on:" + RuntimeIdentifierHelper.GetArchitecture(), ConsoleColor.DarkYellow);

            // The package name is treated as a directory path, so a relative name is resolved
            // against the current working directory by Directory.Exists.
            var directory = nugetPackageName;
            var subDirectory = Path.Combine(directory, "SUB_FOLDER");
            string executingDirectory = Path.GetDirectoryName(executingAssembly.Location);

            foreach (var path in GetPathFromEnvironment(directory))
            {
                if (Directory.Exists(path))
                {
                    yield return new DirectoryProbedPath(path);
                }
            }

            foreach (var path in GetPathFromEnvironment(subDirectory))
            {
                if (Directory.Exists(path))
                {
                    yield return new DirectoryProbedPath(path);
                }
            }

            // The executing folder is skipped when it equals the package directory, which avoids
            // repeating those candidates.
            if (directory != executingDirectory && !string.IsNullOrWhiteSpace(executingDirectory))
            {
                foreach (
                    var path in
                        GetPathFromEnvironment(executingDirectory))
                {
                    if (Directory.Exists(path))
                    {
                        yield return new DirectoryProbedPath(path);
                    }
                }
            }

            // a user provided directory with ENV['nugetPackageName_RESOURCES']
            var environmentValue = (nuGetPackageName + "_RESOURCES").ToUpper();
            // For example, constructing with "Tesseract" reads the variable TESSERACT_RESOURCES.
            var environmentDirectory = Environment.GetEnvironmentVariable(environmentValue);

            // Only an existing folder is expanded; an unset or missing variable adds no
            // candidates.
            if (!string.IsNullOrWhiteSpace(environmentDirectory) && Directory.Exists(environmentDirectory))
            {
                foreach (var path in GetPathFromEnvironment(environmentDirectory))
                {
                    if (Directory.Exists(path))
                    {
                        yield return new DirectoryProbedPath(path);
                    }
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) || RuntimeInformation.OSDescription.ToLower().Contains("darwin"))
            {
                // On Linux or macOS, a probed path with a null directory is returned before the
                // parent-directory candidates.
                yield return new DirectoryProbedPath(null);
            }

            // GetParent works on the full path, so a bare name such as "Tesseract" gives the
            // working directory. A root path gives null and is skipped.
            var parentDirectory = Directory.GetParent(nugetPackageName);
            var parent_Directory = parentDirectory == null ? null : parentDirectory.FullName;

            if (!string.IsNullOrWhiteSpace(parent_Directory))
            {
                foreach (
                    var path in
                        GetPathFromEnvironment(parent_Directory))
                {
                    if (Directory.Exists(path))
                    {
                        yield return new DirectoryProbedPath(path);
                    }
                }
            }
        }
    }
}
