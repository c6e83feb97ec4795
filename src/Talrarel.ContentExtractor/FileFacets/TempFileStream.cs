using System;
using System.IO;

namespace FileFacets
{
    /// <summary>
    /// Owns one file path under TempFiles.FolderPath. Dispose only queues the file for background
    /// deletion, so it may still exist briefly afterwards.
    /// </summary>
    public class TempFileStream : IDisposable
    {
        private readonly string _temporaryFile;

        public string FileName { get { return _temporaryFile; } }

        /// <summary>
        /// Generates a temporary file location with a given extension.
        /// </summary>
        public TempFileStream(string ext)
        {
            _temporaryFile = CreateTempFileName(ext);
        }

        /// <summary>
        /// Copies content from its current position to the end. The file is closed before the
        /// constructor returns, so Open can read it.
        /// </summary>
        public TempFileStream(string ext, Stream content)
        {
            _temporaryFile = CreateTempFileName(ext);

            using (var output = new FileStream(_temporaryFile, FileMode.Create))
            {
                content.CopyTo(output);
            }
        }

        /// <summary>
        /// Builds a GUID name in the temp folder. An ext of "pdf" or ".pdf" both give
        /// "&lt;guid&gt;.pdf"; a blank ext leaves no extension.
        /// </summary>
        public static string CreateTempFileName(string ext)
        {
            string filePath = string.Empty;

            // Generate temp files until the generated temp file doesn't already exist
            // extraordinarily unlikely to collide

            do
            {
                filePath = Path.Combine(TempFiles.FolderPath, Guid.NewGuid().ToString());

                // Set extension if specified
                if (!string.IsNullOrWhiteSpace(ext))
                {
                    filePath = Path.ChangeExtension(filePath, ext);
                }
            }
            while (File.Exists(filePath));

            return filePath;
        }

        /// <summary>
        /// Read-only; each call returns a separate stream that the caller must dispose.
        /// </summary>
        public Stream Open()
        {
            return new FileStream(_temporaryFile, FileMode.Open, FileAccess.Read);
        }

        public void Dispose()
        {
            // Delete file on Dispose, best effort
            TempFiles.Delete(_temporaryFile);
        }
    }
}
