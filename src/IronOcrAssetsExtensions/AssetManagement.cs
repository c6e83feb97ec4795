/*
 * Finds files on disk and unpacks zip archives from a file path or an assembly resource into a
 * destination directory. FindFile takes the path as given, then searches under the path's
 * directory and then the working directory. Failing that, it climbs parent directories and may
 * copy a found file into the working directory before searching again. Both extract methods hand a
 * stream to ZipExtractor.ExtractToDirectory, which skips empty entries and files already present
 * at the same length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class AssetManager
    {
        public static bool ExtractZipFile(string zipPath, string destination)
        {
            // FindFile sits outside the try, so its FileNotFoundException reaches the caller
            // instead of becoming false.
            string resolvedPath = FindFile(zipPath, true);
            try
            {
                using (FileStream stream = new FileStream(resolvedPath, FileMode.Open))
                {
                    // Any exception while opening or extracting becomes a false result; the stream
                    // is disposed either way.
                    ZipExtractor.ExtractToDirectory(stream, destination);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        internal static string FindFile(string path, bool copyToWorkingDirectory = true)
        {
            if (File.Exists(path))
            {
                return path;
            }
            string fileName = Path.GetFileName(path);
            string directory = Path.GetDirectoryName(path);
            // When the path has no directory part, the string from tlqbmy.cxgscu is used as the
            // directory to search.
            directory = string.IsNullOrWhiteSpace(directory) ? tlqbmy.cxgscu("", 61588) : directory;
            IEnumerable<string> matches = new string[0];
            if (Directory.Exists(Path.GetFullPath(directory)))
            {
                matches = FindFiles(Path.GetFullPath(directory), fileName, true);
            }
            if (matches.Count() == 0)
            {
                matches = FindFiles(Path.GetFullPath(Directory.GetCurrentDirectory()), fileName, true);
            }
            if (matches.Count() > 0)
            {
                // The first entry comes from the earliest directory searched: top-level files come
                // before any subdirectory's files.
                return matches.Select(match => Path.GetFullPath(match)).First();
            }
            DirectoryInfo searchDirectory = new DirectoryInfo(Directory.GetCurrentDirectory());
            try
            {
                // Each pass checks one directory and then its parent, for at most
                // tlqbmv.cxgscu(32) levels or until the filesystem root.
                for (int level = 0; level < tlqbmv.cxgscu(32); level++)
                {
                    // A level matches only if it holds a file fitting the tlqbmy.cxgscu pattern
                    // and FindFiles finds the name somewhere beneath it.
                    if (searchDirectory.EnumerateFiles(tlqbmy.cxgscu("", 63673)).Count() > 0 && FindFiles(searchDirectory.FullName, fileName, true).Count() > 0)
                    {
                        if (copyToWorkingDirectory)
                        {
                            try
                            {
                                // The copy source is the level's own top folder. If the match sits
                                // only in a subfolder, or the target already exists, the empty
                                // catch falls through to the throw below.
                                File.Copy(Path.Combine(searchDirectory.FullName, fileName), Path.Combine(Path.GetFullPath(Directory.GetCurrentDirectory()), fileName));
                                // Passing false stops a second copy; the copied file is then found
                                // by the working-directory search.
                                return FindFile(path, false);
                            }
                            catch
                            {
                            }
                        }
                        throw new FileNotFoundException(tlqbmy.cxgscu("", 63509) + fileName + tlqbmy.cxgscu("", 61403), fileName);
                    }
                    searchDirectory = searchDirectory.Parent;
                    if (searchDirectory == null)
                    {
                        break;
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                // Only exceptions for this file name are rethrown; others are dropped and the
                // generic exception below is thrown.
                if (ex.FileName == fileName)
                {
                    throw ex;
                }
            }
            throw new FileNotFoundException(tlqbmy.cxgscu("", 63509) + fileName + tlqbmy.cxgscu("", 59547), fileName);
        }

        private static IEnumerable<string> FindFiles(string directory, string searchPattern, bool stopWhenFound)
        {
            List<string> results = new List<string>();
            try
            {
                results.AddRange(Directory.GetFiles(directory, searchPattern, SearchOption.TopDirectoryOnly));
                // Returning here skips only this directory's subfolders. A parent's loop still
                // searches sibling subtrees, so matches from several branches can be collected.
                if (stopWhenFound && results.Count > 0)
                {
                    return results;
                }
                foreach (string subdirectory in Directory.GetDirectories(directory))
                {
                    results.AddRange(FindFiles(subdirectory, searchPattern, stopWhenFound));
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            return results;
        }

        public static bool ExtractZipResource(string resourceName, Assembly assembly, string destination)
        {
            try
            {
                using (Stream stream = OpenResourceStream(resourceName, assembly))
                {
                    if (stream != null)
                    {
                        ZipExtractor.ExtractToDirectory(stream, destination);
                    }
                }
                // A null stream extracts nothing yet still yields true.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    internal sealed class ZipExtractor
    {
        internal static void ExtractToDirectory(Stream zipStream, string destination)
        {
            // Callers locking the same destination string instance extract one at a time.
            lock (destination)
            {
                using (ZipArchive archive = new ZipArchive(zipStream, ZipArchiveMode.Read, false))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        string entryPath = Path.GetFullPath(Path.Combine(destination, entry.FullName));
                        // Zero-length entries, including folder entries, are skipped and create
                        // nothing.
                        if (entry.Length == 0)
                        {
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                        if (!string.IsNullOrEmpty(entry.Name))
                        {
                            // An entry is rewritten only when its file is missing or its size
                            // differs; an existing 1024-byte file facing a 1024-byte entry is kept
                            // unchanged.
                            if (!File.Exists(entryPath) || new FileInfo(entryPath).Length != entry.Length)
                            {
                                entry.ExtractRelativeToDirectory(Path.GetFullPath(destination), true);
                            }
                        }
                    }
                }
            }
        }
    }
}
