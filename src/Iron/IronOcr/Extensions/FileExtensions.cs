using System;
using System.IO;
using IronOcr.Logging;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Simplifies and improves exception handling for File IO tasks.
    /// </summary>
    internal sealed class FileIOException : Exception
    {
        public FileIOException(string message) : base(message)
        {

        }
    }

    /// <summary>
    /// Exposes improved File IO operations.
    /// </summary>
    internal struct FileName
    {
        #region IO Operations

        /// <summary>
        /// Copies a file.
        /// </summary>
        /// <param name="sourceFilePath">Source path of the file to copy.</param>
        /// <param name="destinationFilePath">Destination path file to be copied to.</param>
        internal static void Copy(string sourceFilePath, string destinationFilePath)
        {
            // A missing source returns silently, with nothing logged.
            if (!File.Exists(sourceFilePath))
            {
                return;
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(destinationFilePath));
                File.Copy(sourceFilePath, destinationFilePath, true);
                // File.Copy keeps the source's attributes, so a read-only source would leave a
                // read-only copy that later overwrites could not replace.
                ClearReadOnlyAttribute(destinationFilePath);
            }
            catch (Exception exception)
            {
                var userMessage = new FileIOException(string.Format("An error occured while trying to copy a file \"{0}\" to \"{1}\".", sourceFilePath, destinationFilePath));
                // Failures are logged, not rethrown, so callers cannot tell whether the copy
                // happened.
                LoggingFacade.LogException(userMessage, exception);
            }
        }

        internal static void ClearReadOnlyAttribute(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return;
            }
            // Only the ReadOnly flag is cleared; every other attribute is kept.
            var attributes = (File.GetAttributes(filePath) & ~System.IO.FileAttributes.ReadOnly);
            File.SetAttributes(filePath, attributes);
        }

        #endregion End IO operations.
    }
}
