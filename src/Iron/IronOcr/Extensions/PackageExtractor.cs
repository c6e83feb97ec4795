/*
 * Unpacks a package stream into a destination directory while holding a lock, rejecting any entry
 * whose resolved path falls outside that directory and skipping files already present at the
 * expected length.
 */
using System;
using System.IO;
using System.Threading;

namespace IronOcr.Extensions
{
    internal class PackageExtractor
    {
        internal static void ExtractToDirectory(Stream packageStream, string destinationDirectory)
        {
            string localPath;
            // Only calls passing the same string object wait on each other.
            object executionLock = destinationDirectory;
            var lockTaken = false;
            try
            {
                Monitor.Enter(executionLock, ref lockTaken);
                var fullDestinationDirectory = Path.GetFullPath(destinationDirectory);
                // A trailing separator stops sibling paths from matching: "C:\out" becomes
                // "C:\out\", so "C:\outside\a.txt" fails the prefix test.
                var destinationPrefix = fullDestinationDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()) || fullDestinationDirectory.EndsWith(Path.AltDirectorySeparatorChar.ToString())
                    ? fullDestinationDirectory
                    : fullDestinationDirectory + Path.DirectorySeparatorChar;
                using (var reader = new bpetao(packageStream, default(bpetan), false))
                {
                    foreach (var entry in reader.lsxxec)
                    {
                        localPath = Path.GetFullPath(Path.Combine(destinationDirectory, entry.smhhct));
                        //Entries must resolve to a location inside the destination directory
                        if (!localPath.StartsWith(destinationPrefix, StringComparison.OrdinalIgnoreCase))
                            throw new IOException("Package entry resolves outside of the destination directory: " + entry.smhhct);
                        //Create the directory if it does not exist

                        Directory.CreateDirectory(Path.GetDirectoryName(localPath));

                        // Entries with zero smhhcs or an empty Name only get their directory
                        // created; others are extracted again when the file is missing or its
                        // length differs from smhhcs.
                        if (entry.smhhcs != 0 && !string.IsNullOrEmpty(entry.Name))
                            //Verify the extraction size if the file exists already
                            if (!File.Exists(localPath) || new FileInfo(localPath).Length != entry.smhhcs)
                                entry.bxvuyk(Path.GetFullPath(destinationDirectory), true);
                    }
                }
            }
            finally
            {
                // Exits only when Enter succeeded, so a failed acquisition never releases a lock
                // it does not hold.
                if (lockTaken)
                    Monitor.Exit(executionLock);
            }
        }
    }
}
