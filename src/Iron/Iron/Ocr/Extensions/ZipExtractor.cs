/*
 * Extracts ZIP archives, from a file path or an open stream, into a destination directory, and
 * rejects any entry whose resolved path would fall outside that directory. Both methods run the
 * same loop: resolve each entry's full path, check it against a normalised destination root,
 * create its folder, and write the file unless an existing file already has the same length. Any
 * failure, including a rejected entry, is rethrown as oxyilr with the original exception as its
 * inner exception.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    internal class ZipExtractor
    {
        public static void ExtractZipFile(string zipPath, string destinationDirectory)
        {
            // This only serialises extractions whose callers pass the same string object.
            lock (destinationDirectory)
            {
                try
                {
                    using (FileStream fileStream = new FileStream(zipPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (ZipArchive zipArchive = new ZipArchive(fileStream, ZipArchiveMode.Read, false))
                        {
                            System.Collections.ObjectModel.ReadOnlyCollection<ZipArchiveEntry> entries = zipArchive.Entries;
                            string destinationRoot = GetDestinationRoot(destinationDirectory);
                            foreach (ZipArchiveEntry zipArchiveEntry in entries)
                            {
                                // GetFullPath collapses ".." segments, so an entry "../x" under
                                // /out resolves to /x and fails the check below. The resulting
                                // IOException is then wrapped by the catch.
                                string fullName = Path.GetFullPath(Path.Combine(destinationDirectory, zipArchiveEntry.FullName));
                                if (!IsWithinDestination(fullName, destinationRoot))
                                    throw new IOException("ZIP entry '" + zipArchiveEntry.FullName + "' is outside of the destination directory.");
                                // The folder is created even for directory entries and empty
                                // files, and neither of those is ever written as a file.
                                Directory.CreateDirectory(Path.GetDirectoryName(fullName));
                                if (zipArchiveEntry.Length != 0L && !string.IsNullOrEmpty(zipArchiveEntry.Name))
                                {
                                    // An existing file of equal length is left as is, so a rerun
                                    // skips files already extracted. The contents are not
                                    // compared.
                                    if (File.Exists(fullName))
                                    {
                                        long length = new FileInfo(fullName).Length;
                                        if (length == zipArchiveEntry.Length)
                                            continue;
                                    }
                                    ZipFileExtensions.ExtractToFile(zipArchiveEntry, fullName, true);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new oxyilr("Failed to extract ZIP file.", ex);
                }
            }
        }

        public static void ExtractZipStream(Stream zipStream, string destinationDirectory)
        {
            lock (destinationDirectory)
            {
                try
                {
                    // leaveOpen is false, so disposing the archive also disposes the caller's
                    // stream.
                    using (ZipArchive zipArchive = new ZipArchive(zipStream, ZipArchiveMode.Read, false))
                    {
                        System.Collections.ObjectModel.ReadOnlyCollection<ZipArchiveEntry> entries = zipArchive.Entries;
                        string destinationRoot = GetDestinationRoot(destinationDirectory);
                        foreach (ZipArchiveEntry zipArchiveEntry in entries)
                        {
                            string fullName = Path.GetFullPath(Path.Combine(destinationDirectory, zipArchiveEntry.FullName));
                            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                            {
                                // On non-Windows systems, doubled forward slashes are collapsed
                                // before the containment check.
                                fullName = fullName.Replace("//", "/");
                            }
                            if (!IsWithinDestination(fullName, destinationRoot))
                                throw new IOException("ZIP entry '" + zipArchiveEntry.FullName + "' is outside of the destination directory.");
                            Directory.CreateDirectory(Path.GetDirectoryName(fullName));
                            if (zipArchiveEntry.Length != 0L && !string.IsNullOrEmpty(zipArchiveEntry.Name))
                            {
                                if (File.Exists(fullName))
                                {
                                    long length = new FileInfo(fullName).Length;
                                    if (length == zipArchiveEntry.Length)
                                        continue;
                                }
                                ZipFileExtensions.ExtractToFile(zipArchiveEntry, fullName, true);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new oxyilr("Failed to extract ZIP file.", ex);
                }
            }
        }

        /// <summary>
        /// An empty destination means the current directory. The trailing separator stops a sibling
        /// from matching: /out/ is not a prefix of /outside/f, whereas /out would be.
        /// </summary>
        private static string GetDestinationRoot(string destinationDirectory)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(destinationDirectory) ? Directory.GetCurrentDirectory() : destinationDirectory);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return root;
        }

        /// <summary>
        /// Case is ignored only on Windows. The second test accepts the destination directory
        /// itself; for example, an entry "." under /out resolves to /out, and /out plus a separator
        /// equals the root /out/.
        /// </summary>
        private static bool IsWithinDestination(string fullName, string destinationRoot)
        {
            StringComparison comparison = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return fullName.StartsWith(destinationRoot, comparison)
                || string.Equals(fullName + Path.DirectorySeparatorChar, destinationRoot, comparison);
        }
    }
}
