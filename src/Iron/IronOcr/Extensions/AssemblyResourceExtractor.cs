using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
        
        /// A helper class that locates files on the system and extracts zipped packages (from files or embedded resources) to a designated location.
        /// It searches the file's own directory, the working directory, the application base directory and the assembly directories,
        /// and finally walks up from the application base directory to locate an existing file.
        internal class AssemblyResourceExtractor
    {
        
        /// Locates a package file on the system and extracts its contents to a destination directory.
        /// Name or path of the package file
        /// Destination directory
        /// False on any problem during extraction, so that the caller can fall back to their own resolution action
        public static bool ExtractPackageFile(string packageFileName, string destinationDirectory)
        {
            var packagePath = LocateFileOnSystem(packageFileName, true);
            try
            {
                using (var stream = new FileStream(packagePath, FileMode.Open))
                {
                    PackageExtractor.ExtractToDirectory(stream, destinationDirectory);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// Locates a file by searching common paths and, as a last resort, the parents of the application base directory.
        /// A file name or path to search for.
        /// Whether a copy to the application base directory should be attempted when the file is only found further up.
        /// The full path of a local copy of the file.
        internal static string LocateFileOnSystem(string resourceFileName, bool isRequired = true)
        {
            var fileName = Path.GetFileName(resourceFileName);

            if (File.Exists(resourceFileName))
                return resourceFileName;
            try
            {
                //Directory of the given path
                var directory = Path.GetDirectoryName(resourceFileName);
                if (string.IsNullOrWhiteSpace(directory))
                    directory = bpeuss.vskuhw("", 63609);
                if (directory != null && Directory.Exists(Path.GetFullPath(directory)))
                {
                    var matches = GetFilePathCandidates(Path.GetFullPath(directory), fileName, true);
                    if (matches.Count() > 0)
                        return matches.Select(Path.GetFullPath).First();
                }
            }
            catch {}
            try
            {
                var directory = System.IO.Directory.GetCurrentDirectory();
                
                if (directory != null && Directory.Exists(Path.GetFullPath(directory)))
                {
                    var matches = GetFilePathCandidates(Path.GetFullPath(directory), fileName, true);
                    if (matches.Count() > 0)
                        return matches.Select(Path.GetFullPath).First();
                }
            }
            catch {}
            //Check the AppDomain base directory (e.g. Website, Service)
            try
            {
                var directory = AppDomain.CurrentDomain.BaseDirectory;
                if (directory != null && Directory.Exists(Path.GetFullPath(directory)))
                {
                    var matches = GetFilePathCandidates(Path.GetFullPath(directory), fileName, true);
                    if (matches.Count() > 0)
                        return matches.Select(Path.GetFullPath).First();
                }
            }
            catch {}
            try
            {
                var directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                if (directory != null && Directory.Exists(Path.GetFullPath(directory)))
                {
                    var matches = GetFilePathCandidates(Path.GetFullPath(directory), fileName, true);
                    if (matches.Count() > 0)
                        return matches.Select(Path.GetFullPath).First();
                }
            }
            catch {}
            try
            {
                var directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (directory != null && Directory.Exists(Path.GetFullPath(directory)))
                {
                    var matches = GetFilePathCandidates(Path.GetFullPath(directory), fileName, true);
                    if (matches.Count() > 0)
                        return matches.Select(Path.GetFullPath).First();
                }
            }
            catch
            {
            }
            //Last stand: go up the file system from the
            //application base directory looking for the file name.
            var applicationBaseDirectory = new System.IO.DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                for (int i = 0; applicationBaseDirectory != null && i < bpeusp.vskuhm(6); i++)
                {
                    if (applicationBaseDirectory.EnumerateFiles(bpeuss.vskuhw("", 59427)).Count() > 0
                        && GetFilePathCandidates(applicationBaseDirectory.FullName, fileName, true).Count() > 0)
                    {
                        //Copy the file to the application base directory.
                        if (isRequired)
                            try
                            {
                                System.IO.File.Copy(Path.Combine(applicationBaseDirectory.FullName, fileName), Path.Combine(Path.GetFullPath(System.AppDomain.CurrentDomain.BaseDirectory), fileName));
                                //Return the local copy.
                                return LocateFileOnSystem(resourceFileName, false);
                            }
                            catch
                            {
                            }
                        throw new FileNotFoundException(string.Concat(bpeuss.vskuhw("", 57364), fileName, bpeuss.vskuhw("", 63266)), fileName);
                    }
                    applicationBaseDirectory = applicationBaseDirectory.Parent;
                }
            }
            catch (FileNotFoundException ex)
            {
                if (ex.FileName == fileName)
                    throw ex;
            }
            throw new FileNotFoundException(string.Concat(bpeuss.vskuhw("", 57364), fileName, bpeuss.vskuhw("", 58676)), fileName);
        }

        private static IEnumerable<string> GetFilePathCandidates(string baseDirectory, string fileName, bool stopWhenFound)
        {
            var candidates = new List<string>();
            try
            {
                candidates.AddRange(Directory.GetFiles(baseDirectory, fileName, SearchOption.TopDirectoryOnly));
                if (stopWhenFound && candidates.Count > 0)
                    return candidates;
                var subdirectories = Directory.GetDirectories(baseDirectory);
                for (var i = 0; i < subdirectories.Length; i++)
                {
                    var dirt = subdirectories[i];
                    //This thing is recursive because files can be in subdirectories
                    candidates.AddRange(
                        GetFilePathCandidates(dirt, fileName, stopWhenFound));
                }
            }
            catch (UnauthorizedAccessException)
            {
                //Getting files or directories inside this directory is not allowed, so return what was found.
            }
            return candidates;
        }

        /// Extracts a zipped package embedded as a resource in the given assembly to a destination directory and returns success state.
        /// Name of the embedded resource file
        /// Assembly holding the resource
        /// Destination directory
        /// False on any problem happens, so that the caller can fall back to their own resolution action
        public static bool ExtractResourceToPath(string resourceFileName, Assembly assembly, string destinationPath)
        {
            try
            {
               using(var stream = LoadResource(resourceFileName, assembly))
               {
                    if (stream != null)
                       PackageExtractor.ExtractToDirectory(stream, destinationPath);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// Loads the single embedded resource whose name ends with the given path as a stream.
        /// <param name="path">The path.</param>
        /// <param name="assembly">The assembly to be searched for resources.</param>
        /// <returns>The supplied resource as a stream.</returns>
        public static Stream LoadResource(string path, System.Reflection.Assembly assembly)
        {
            var resource = assembly.GetManifestResourceNames().Single(candidate => candidate.EndsWith(path));
            return assembly.GetManifestResourceStream(resource);
        }
    }
}
