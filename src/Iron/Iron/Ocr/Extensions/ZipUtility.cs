/*
 * Extracts zip archives from a file or a stream into a destination folder while holding a lock on
 * the destination string. Both methods walk every entry and resolve its target through
 * GetEntryExtractPath, so it cannot land outside the destination. They create the entry's folder,
 * skip empty entries and existing files whose size matches the entry, and overwrite the rest. Any
 * failure, including a path that escapes the destination, is rethrown as a DeploymentException
 * that carries the original exception.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A simple utiltiy for extracting zipped files. Uses a simple Zip life-cycle and skips files that were already extracted.
    /// </summary>
    internal class ZipUtility
    {
        /// <summary>
        /// Extract a local .zip file into a destination directory.
        /// </summary>
        /// <param name="sourceArchiveFileName">The zip file.</param>
        /// <param name="destinationDirectoryName">The destination directory name.</param>
        public static void ExtractZipFile(string sourceArchiveFileName, string destinationDirectoryName)
        {
            // The lock is taken on the string object, so it serializes only callers that pass the
            // same string instance.
            lock (destinationDirectoryName)
            {
                try
                {
                    using (var stream = new FileStream(sourceArchiveFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (var archive = new ZipArchive(stream))
                    {
                        foreach (var entry in archive.Entries)
                        {
                            var entryExtractPath = GetEntryExtractPath(destinationDirectoryName, Path.Combine(destinationDirectoryName, entry.FullName));
                            // This runs before the empty-entry skip, so directory entries such as
                            // "a/b/" still create their folder.
                            Directory.CreateDirectory(Path.GetDirectoryName(entryExtractPath));
                            // Entries with no file name are directories. Zero-length files are
                            // also skipped and never written.
                            if (entry.Length == 0 || string.IsNullOrEmpty(entry.Name)) continue;
                            if (System.IO.File.Exists(entryExtractPath))
                            {
                                // don't reext
                                var newLen = new FileInfo(entryExtractPath).Length;
                                // Only the size is compared, so an existing file of equal length
                                // is kept even if its contents differ.
                                if (newLen == entry.Length) continue;
                            }
                            entry.ExtractToFile(entryExtractPath, true);
                        }

                    }
                }
                catch (Exception ex)
                {
                    throw new DeploymentException("The native library installer encountered an error unextracting a Zip file.", ex);
                }
            }
        }

        /// <summary>
        /// Extract a .zip Stream to a destination directory.
        /// </summary>
        /// <param name="sourceArchiveStream">The source archive stream.</param>
        /// <param name="destinationDirectoryName">Name of the destination directory.</param>
        public static void ExtractZipStream(Stream sourceArchiveStream, string destinationDirectoryName)
        {
            lock (destinationDirectoryName)
            {
                try
                {
                    // The archive is opened without leaveOpen, so disposing it also closes the
                    // caller's stream.
                    using (var archive = new ZipArchive(sourceArchiveStream))
                    {
                        foreach (var entry in archive.Entries)
                        {
                            var entryExtractPath = Path.GetFullPath(Path.Combine(destinationDirectoryName, entry.FullName));

                            // Off Windows, backslash separators become '/', so such entries go
                            // into subfolders instead of becoming file names that contain
                            // backslashes.
                            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                                entryExtractPath = entryExtractPath.Replace(@"\", "/");

                            // Normalizes the path again and checks containment after the separator
                            // rewrite.
                            entryExtractPath = GetEntryExtractPath(destinationDirectoryName, entryExtractPath);

                            Directory.CreateDirectory(Path.GetDirectoryName(entryExtractPath));
                            if (entry.Length == 0 || string.IsNullOrEmpty(entry.Name)) continue;
                            if (System.IO.File.Exists(entryExtractPath))
                            {
                                // don't reext
                                var newLen = new FileInfo(entryExtractPath).Length;
                                if (newLen == entry.Length) continue;
                            }
                            entry.ExtractToFile(entryExtractPath, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new DeploymentException("IO_ERROR_ZIP_ARCHIVE", ex);
                }
            }
        }

        /// <summary>
        /// Resolves the full extraction path of an entry and ensures it lies within the destination directory.
        /// </summary>
        private static string GetEntryExtractPath(string destinationDirectoryName, string entryPath)
        {
            // A null or empty destination falls back to the current directory.
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(destinationDirectoryName) ? "." : destinationDirectoryName);
            // The trailing separator stops a sibling folder from passing the prefix test; without
            // it, base "/out" would also accept "/out2/a.dll".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                basePath += Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(entryPath);
            // Windows paths are compared case-insensitively, others exactly.
            var comparison = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            if (!fullPath.StartsWith(basePath, comparison))
                throw new IOException("The zip entry '" + entryPath + "' resolves outside of the destination directory.");
            return fullPath;
        }
    }
}
