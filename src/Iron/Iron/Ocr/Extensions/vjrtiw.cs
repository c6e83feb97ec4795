/*
 * Unpacks zip archives of native runtimes into a directory, read from either a file path or an
 * open stream. For each entry, both methods resolve the full target path and reject any entry
 * outside the directory. They then create the parent folder, skip directory entries and empty
 * files, skip files whose size already matches, and overwrite the rest. Any failure is rethrown as
 * vjrtie with the original as inner exception. A lock on the directory string serialises the work.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions;

/// <summary>
///     Extracts zipped native runtimes into an installation directory.
/// </summary>
class vjrtiw
    {
        /// <param name="zipFilePath">The path of the zip file holding the runtimes.</param>
        /// <param name="installationDirectory">
        ///     The directory to install the native code to, "<XXX>/runtimes/<RID>/native" is a typical
        ///     value.
        /// </param>
        public static void wtnwyl(string zipFilePath, string installationDirectory)
        {
            // The lock is on the string object, so only calls passing the same string instance
            // exclude each other; equal strings built at runtime are different objects.
            lock (installationDirectory)
            {
                try
                {
                    // FileShare.Read lets other readers open the same zip at the same time.
                    using (var fileStream = new FileStream(zipFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (var archive = new ZipArchive(fileStream, ZipArchiveMode.Read, false))
                        {
                            var entries = archive.Entries;
                            foreach (var entry in entries)
                            {
                                // GetFullPath collapses "..", so an entry such as "../x.so"
                                // resolves outside the directory and is rejected below.
                                var targetPath = Path.GetFullPath(Path.Combine(installationDirectory, entry.FullName));
                                if (!IsWithinDirectory(installationDirectory, targetPath))
                                    throw new IOException("Zip entry " + entry.FullName + " lies outside the installation directory.");
                                // Runs before the skip below, so archive folders, including empty
                                // ones, are created on disk.
                                Directory.CreateDirectory(Path.GetDirectoryName(targetPath));

                                // Directory entries have an empty Name. Zero-length files are
                                // skipped too, so they are never written.
                                if (entry.Length == 0 || string.IsNullOrEmpty(entry.Name)) continue;

                                if (File.Exists(targetPath))
                                {
                                    var existingLength = new FileInfo(targetPath).Length;
                                    // Only the size is compared, so a changed file of the same
                                    // length stays as it is.
                                    if (existingLength == entry.Length)
                                    {
                                        //same file, no need to copy
                                        continue;
                                    }
                                }

                                // The overwrite flag replaces an existing file whose size differs.
                                entry.ExtractToFile(targetPath, true);
                            }
                        }
                    }

                    return;
                }
                catch (Exception e)
                {
                    // This also wraps the IOException raised for entries outside the directory.
                    throw new vjrtie("Failed to extract zipped runtimes!", e);
                }
            }
        }

        public static void wtnwym(Stream zipStream, string installationDirectory)
        {
            lock (installationDirectory)
            {
                try
                {
                    // With leaveOpen false, disposing the archive also closes the caller's stream.
                    using (var archive = new ZipArchive(zipStream, ZipArchiveMode.Read, false))
                    {
                        var entries = archive.Entries;
                        foreach (var entry in entries)
                        {
                            var targetPath = Path.GetFullPath(Path.Combine(installationDirectory, entry.FullName));
                            // On non-Windows systems, backslashes in entry names become separators
                            // before the check, so "lib\x.so" lands in lib/x.so.
                            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                                targetPath = Path.GetFullPath(targetPath.Replace(@"\", "/"));
                            if (!IsWithinDirectory(installationDirectory, targetPath))
                                throw new IOException("Zip entry " + entry.FullName + " lies outside the installation directory.");
                            Directory.CreateDirectory(Path.GetDirectoryName(targetPath));

                            if (entry.Length == 0 || string.IsNullOrEmpty(entry.Name)) continue;

                            if (File.Exists(targetPath))
                            {
                                var existingLength = new FileInfo(targetPath).Length;
                                if (existingLength == entry.Length)
                                {
                                    //same file, no need to copy
                                    continue;
                                }
                            }

                            entry.ExtractToFile(targetPath, true);
                        }
                    }

                    return;
                }
                catch (Exception e)
                {
                    throw new vjrtie("Failed to extract zipped runtimes!", e);
                }
            }
        }

        /// <summary>
        /// A trailing separator is appended so that base "/opt/app" does not accept "/opt/app2/x".
        /// An empty base means the current directory.
        /// </summary>
        private static bool IsWithinDirectory(string baseDirectory, string targetPath)
        {
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) &&
                !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            // Windows paths are compared case-insensitively; other systems compare ordinally.
            var comparison = RuntimeInformation.IsOSPlatform(OSPlatform.Windows)
                ? StringComparison.OrdinalIgnoreCase
                : StringComparison.Ordinal;
            return targetPath.StartsWith(basePath, comparison);
        }
    }
