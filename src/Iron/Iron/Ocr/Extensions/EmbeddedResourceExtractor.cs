using EvtaLiaware;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;


namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Helper class for extracting and managing embedded resources (models, binaries)
    /// </summary>
    internal class EmbeddedResourceExtractor
    {
        /// <summary>
        /// Locates a file on the system and saves its contents to the given path
        /// </summary>
        /// <param name="fileName">The file name or relative/absolute path to search for</param>
        /// <param name="outputPath">The path to save the file contents to</param>
        /// <returns>True if the file was saved, false otherwise</returns>
        public static bool SaveFileFromSystem(string fileName, string outputPath)
        {
            // This call sits outside the try, so a FileNotFoundException from the search reaches
            // the caller. False is returned only when opening or saving the found file fails.
            var foundPath = FindFileOnSystem(fileName, true);
            try
            {
                using (var stream = new FileStream(foundPath, FileMode.Open, FileAccess.Read))
                {
                    stream.SaveAs(outputPath);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Searches the file system for a file and returns its full path
        /// </summary>
        /// <param name="fileName">The file name or relative/absolute path to search for</param>
        /// <param name="searchIfMissing">If true and the file is found near a package folder, copy it to the application directory and search again</param>
        /// <returns>The full path to the file if found; otherwise a FileNotFoundException is thrown</returns>
        internal static string FindFileOnSystem(string fileName, bool searchIfMissing = true)
        {
            // The search order is the given path, then its directory, the working directory, the
            // application base, the assembly code base, the assembly location, and last the
            // package folders. The first hit in that order wins.
            var fullPath = fileName;
            // Check if file exists at direct path
            if (File.Exists(fullPath))
            {
                return fullPath;
            }

            // 1. Directory of the provided path (or current directory)
            try
            {
                var initialSearchDir = Path.GetDirectoryName(fileName);
                // A bare file name has no directory part, so the search starts from the current
                // directory.
                initialSearchDir = string.IsNullOrWhiteSpace(initialSearchDir) ? "." : initialSearchDir;
                if (Directory.Exists(Path.GetFullPath(initialSearchDir)))
                {
                    var foundInDir = SearchForFileRecursive(Path.GetFullPath(initialSearchDir), Path.GetFileName(fileName), true);
                    if (foundInDir.Count() > 0)
                    {
                        // Matches are not sorted, so with several copies the one returned depends
                        // on the directory walk order.
                        return foundInDir.Select(Path.GetFullPath).First();
                    }
                }
            }
            catch
            {
                // Ignore permission or path errors in directory (or current working directory) search
            }

            // 2. Current working directory
            try
            {
                var cwd = Directory.GetCurrentDirectory();
                if (cwd is object && Directory.Exists(Path.GetFullPath(cwd)))
                {
                    var foundInCwd = SearchForFileRecursive(Path.GetFullPath(cwd), Path.GetFileName(fileName), true);
                    if (foundInCwd.Count() > 0)
                    {
                        return foundInCwd.Select(Path.GetFullPath).First();
                    }
                }
            }
            catch
            {
                // Ignore permission or path errors in current working directory search
            }

            // 3. Application base directory
            try
            {
                var appBaseDir = AppDomain.CurrentDomain.BaseDirectory;
                if (appBaseDir is object && Directory.Exists(Path.GetFullPath(appBaseDir)))
                {
                    var foundInApp = SearchForFileRecursive(Path.GetFullPath(appBaseDir), Path.GetFileName(fileName), true);
                    if (foundInApp.Count() > 0)
                    {
                        return foundInApp.Select(Path.GetFullPath).First();
                    }
                }
            }
            catch
            {
                // Ignore permission or path errors in application root search
            }

            // 4. Code base directory of this assembly
            try
            {
                // CodeBase is a URI string, so this lookup relies on the catch below when it
                // cannot be used as a path.
                var assemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                if (assemblyDir is object && Directory.Exists(Path.GetFullPath(assemblyDir)))
                {
                    var foundInAssemblyDir = SearchForFileRecursive(Path.GetFullPath(assemblyDir), Path.GetFileName(fileName), true);
                    if (foundInAssemblyDir.Count() > 0)
                    {
                        return foundInAssemblyDir.Select(Path.GetFullPath).First();
                    }
                }
            }
            catch
            {
                // Ignore permission or path errors in assembly directory search
            }

            // 5. Location directory of this assembly
            try
            {
                var entryAssemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (entryAssemblyDir is object && Directory.Exists(Path.GetFullPath(entryAssemblyDir)))
                {
                    var foundInEntryAssemblyDir = SearchForFileRecursive(Path.GetFullPath(entryAssemblyDir), Path.GetFileName(fileName), true);
                    if (foundInEntryAssemblyDir.Count() > 0)
                    {
                        return foundInEntryAssemblyDir.Select(Path.GetFullPath).First();
                    }
                }
            }
            catch
            {
                // Ignore permission or path errors in assembly location search
            }


            // 6. Walk up a few levels from the application base directory looking for a package folder
            var dirInfo = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                // Checks the base directory and at most four parents above it, and stops early at
                // the file system root.
                for (int level = 0; level < 5 && dirInfo != null; level++)
                {
                    if (dirInfo.EnumerateFiles("IronOcr.*.nupkg").Count() > 0)
                    {
                        var foundFiles = SearchForFileRecursive(dirInfo.FullName, Path.GetFileName(fileName), true);
                        if (foundFiles.Count() > 0)
                        {
                            if (searchIfMissing)
                            {
                                // Copy the file to the application base directory and search again
                                try
                                {
                                    // File.Copy throws if the target already exists. That error is
                                    // swallowed and the exception below is thrown instead.
                                    File.Copy(foundFiles.First(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(fileName)));
                                    // Passing false here means the retry cannot copy again, which
                                    // stops endless recursion.
                                    return FindFileOnSystem(fileName, false);
                                }
                                catch
                                {
                                    // Ignore permission or path errors while copying
                                }
                            }
                            // The FileName set here equals the bare file name, so the catch below
                            // rethrows it rather than falling through.
                            throw new FileNotFoundException($"The utility '{Path.GetFileName(fileName)}' was found in the IronPdf NuGet cache, but is not in the search path.", Path.GetFileName(fileName));
                        }
                    }

                    dirInfo = dirInfo.Parent;
                }
            }
            catch (FileNotFoundException ex)
            {
                // Only a FileNotFoundException for this same file name is rethrown. Any other one
                // is dropped and the generic message below is used.
                if (ex.FileName == Path.GetFileName(fileName))
                    throw ex;

                // Ignore permission or path errors in directory and file search during recursive copying to search path
            }

            throw new FileNotFoundException($"The utility '{Path.GetFileName(fileName)}' could not be found using 5 search operations.", Path.GetFileName(fileName));
        }

        private static IEnumerable<String> SearchForFileRecursive(string directory, string fileName, bool fastButUnsafe = true)
        {
            List<String> foundFiles = new List<String>();
            try
            {
                // Search current directory
                foundFiles.AddRange(Directory.GetFiles(directory, fileName, System.IO.SearchOption.TopDirectoryOnly));
                // With the flag set, the walk stops at the first directory that holds a match and
                // does not scan its subdirectories. Sibling subdirectories are still scanned and
                // their matches are added.
                if (fastButUnsafe && foundFiles.Count > 0)
                    return foundFiles;

                // Search subdirectories
                var subdirs = Directory.GetDirectories(directory);
                foreach (var subdir in subdirs)
                {
                    foundFiles.AddRange(SearchForFileRecursive(subdir, fileName, fastButUnsafe));
                }
            }

            // Ignore directories we don't have permission to access
            catch (UnauthorizedAccessException) { }
            return foundFiles;
        }

        /// <summary>
        /// Extracts an embedded resource and saves it to the given path
        /// </summary>
        /// <param name="ResourcePath">The name the embedded resource ends with</param>
        /// <param name="ExecutingAssembly">The assembly holding the resource</param>
        /// <param name="OutputFolderPath">The path to save the resource to</param>
        internal static bool ExtractFile(string ResourcePath, Assembly ExecutingAssembly, string OutputFolderPath)
        {
            // GetEmbeddedResourceStream throws when no resource name matches. If it returns a null
            // stream, nothing is written but true is still returned.
            using (var stream = GetEmbeddedResourceStream(ResourcePath, ExecutingAssembly))
            {
                if (stream != null)
                {
                    try
                    {
                        // Write the stream to the output path
                        stream.SaveAs(OutputFolderPath);
                    }
                    catch (Exception ex)
                    {
                        // Wraps save failures so callers catching LicenseModeException also see
                        // them.
                        throw new DownloadException($"Failed to save embedded resource '{ResourcePath}' to {OutputFolderPath}", ex);
                    }
                }
                return true;
            }
        }

        public static Stream GetEmbeddedResourceStream(string fileName, Assembly ExecutingAssembly)
        {
            var assemblyName = ExecutingAssembly;

            // Find the matching resource
            var resources = assemblyName.GetManifestResourceNames();
            // Uses a suffix match, and the first manifest name that ends with fileName wins.
            // "eng.traineddata" would also match "xeng.traineddata".
            var match = resources.FirstOrDefault(r => r.EndsWith(fileName));
            if (string.IsNullOrWhiteSpace(match))
            { throw new ConfigurationException("Could not locate embedded resource: " + fileName + " in assembly."); }
            Logger.Log("Located embedded resource: " + fileName + " in assembly " + ExecutingAssembly.FullName, ConsoleColor.Gray);
            return assemblyName.GetManifestResourceStream(match);
        }

    }
}
