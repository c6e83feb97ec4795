/*
 * Creates uniquely named scratch files for OCR data, writes their initial bytes or text, and
 * deletes them when the instance is disposed or finalized. Create first tries a subfolder of the
 * installation path, where it runs a one-time cleanup of stale files. If anything in that attempt
 * throws, it falls back to the system temp folder, and it returns null rather than throwing when
 * both fail. Instances expose the path plus read and write helpers that hit the file directly on
 * each call.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
    internal class TemporaryFile : IDisposable
    {
        private string Path;
        private const string temporaryIronOcrFileExtention = ".ironocr.temp";
        /// <summary>
        /// Set on the first CleanUp call and never cleared, so the cleanup scan runs at most once
        /// per process, even across different folders.
        /// </summary>
        private static bool log;
        /// <summary>
        /// Becomes true only after a successful delete, so a failed Dispose leaves the file
        /// eligible for another attempt from the finalizer.
        /// </summary>
        private bool _disposed=false;
        public override string ToString()
        {
            return Path;
        }
        /// <summary>
        /// The file path string for this file including extension e.g "path.png"
        /// </summary>
        public string FilePath
        {
            get { return Path; }
        }
        /// <summary>
        /// The file path string for this file without it's extension e.g "path"
        /// </summary>
        public string FilePathWithoutExtention
        {
            get
            {
                // ChangeExtension with null removes only the last extension, so
                // "abc.ironocr.temp.png" becomes "abc.ironocr.temp".
                return System.IO.Path.ChangeExtension(Path, null);
            }
        }
        internal static void CleanUp(string directoryPath)
        {
            if (log) { return; } else { log = true; }
            try
            {
                var directory = new DirectoryInfo(directoryPath);
                var files = directory.GetFiles(temporaryIronOcrFileExtention);
                for (int i = 0; i < files.Length; i++)
                {
                    var file = files[i];
                    // Deletes matched files whose last access is more than twelve hours before
                    // now. A file that cannot be deleted is skipped without error.
                    if (file.LastAccessTime.AddHours(12) < DateTime.Now)
                    {
                        try
                        {
                            File.Delete(file.FullName);
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        public static TemporaryFile? Create(string? Extension = null, byte[] Content = null, string TextContent = null)
        {
            string? path;
            // The marker extension is always placed before any caller extension. Null or blank
            // gives ".ironocr.temp", while "png" and ".png" both give ".ironocr.temp.png".
            if (string.IsNullOrWhiteSpace(Extension))
            {
                Extension = temporaryIronOcrFileExtention;
            }
            else
            {
                if (!Extension.StartsWith("."))
                {
                    Extension = "." + Extension;
                }
                Extension = temporaryIronOcrFileExtention + Extension;
            }
            const string TEMPORARY_SUBFOLDER = ".IronOcr.Temporary";
            try
            {
                var temporaryFolder = System.IO.Path.Combine(Installation.InstallationPath, TEMPORARY_SUBFOLDER);
                Directory.CreateDirectory(temporaryFolder);
                CleanUp(temporaryFolder);
                // A new GUID as the file name keeps concurrent calls from colliding.
                path = System.IO.Path.Combine(temporaryFolder, Guid.NewGuid() + Extension);
                // Content takes precedence over TextContent. With neither, an empty file is
                // written so that the path exists.
                if (Content != null)
                {
                    File.WriteAllBytes(path, Content);
                }
                else
                {
                    if (TextContent != null)
                    {
                        File.WriteAllText(path, TextContent);
                    }
                    else
                    {
                        File.WriteAllText(path, string.Empty);
                    }
                }
            }
            catch
            {
                try
                {
                    // GetTempPath returns a path ending in a separator, so plain concatenation
                    // yields a valid file path.
                    path = System.IO.Path.GetTempPath() + (Guid.NewGuid() + Extension);
                    if (Content != null)
                    {
                        File.WriteAllBytes(path, Content);
                    }
                    else
                    {
                        if (TextContent != null)
                        {
                            File.WriteAllText(path, TextContent);
                        }
                        else
                        {
                            File.WriteAllText(path, string.Empty);
                        }
                    }
                }
                catch
                {
                    ExceptionExtensions.LogToDebug("Filesystem exception cannot write to system temporary folder.");
                    return null;
                }
            }
            try
            {
                // Constructing a FileInfo throws on malformed paths, which the catch below turns
                // into a logged null result.
                FileInfo fileInfo = new FileInfo(path);
                if (fileInfo != null)
                {
                    return new TemporaryFile(path);
                }
                else
                {
                    ExceptionExtensions.LogToDebug("Filesystem exception cannot create system instance.");
                    return null;
                }
            }
            catch
            {
                ExceptionExtensions.LogToDebug("Filesystem exception cannot create system instance.");
                return null;
            }
        }

        internal void WriteAllText(string content)
        {
            File.WriteAllText(Path, content);
        }

        internal void WriteAllBytes(byte[] content)
        {
            File.WriteAllBytes(Path, content);
        }

        internal string ReadAllText()
        {
            return File.ReadAllText(Path);
        }

        internal byte[] ReadAllBytes()
        {
            return File.ReadAllBytes(Path);
        }

        #region IDisposable Support
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            try
            {
                File.Delete(Path);
                _disposed = true;
            }
            catch { }
        }

        ~TemporaryFile()
        {
            // Deletes the file for instances that were never disposed.
            Dispose();
        }
        #endregion
        private TemporaryFile(string path)
        {
            Path = path;
        }
    }
}
