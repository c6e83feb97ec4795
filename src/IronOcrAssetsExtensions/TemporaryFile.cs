using System;
using System.IO;

namespace IronOcr.Assets.Extensions
{
    /// Description: In the case of a system failure or crash, temp files may remain inside of the temp directory.
    ///              Clears ".ironocr.temp" files older than 5 hours inside of temp directory on creation.
    internal sealed class TemporaryFile : IDisposable
    {
        #region ".self-include-stubs"

        private static bool _clean;
        private const string _tmpx = ".ironocr.temp";            // do no change unless the tasks clean function is changed
        private readonly string _path;                          // do not modify this value once instantiated
        private bool _pinned;

        #endregion

        #region IDisposable implementation

        public void Dispose() => Dispose(true);

        private void Dispose(bool disposing)
        {
            if (_pinned == false)
            {
                try
                {
                    File.Delete(_path);
                    _pinned = true;
                }

                catch
                {
                    // ignored
                }
            }
        }

        ~TemporaryFile()
        {
            Dispose();
        }

        #endregion

        #region Constructor

        private TemporaryFile(string path)
        {
            _path = path;
        }

        /// <summary>
        /// creates a temporary file that is deleted on instance disposal
        /// </summary>
        /// <param name="extension">optional: adds an extension to the end of the file </param>
        /// <param name="bytes">optional: writes bytes to the given file</param>
        /// <param name="text">optional: writes text to the given file</param> 
        /// <returns>a temporary file, or null if it could not be created</returns>
        public static TemporaryFile TempFile(string extension = null, byte[] bytes = null, string text = null)
        {
            // formats given extension so that "extension" is stored as ".extension"
            if (string.IsNullOrWhiteSpace(extension))
                extension = "";
            else
            {
                if (!extension.StartsWith("."))
                    extension = "." + extension;
                extension = "" + extension;
            }

            // Attempts to reserve a temporary file in the temp directory
            string tmpFile;

            try
            {
                //Creates LocalApp folder under LocalAppData.
                Directory.CreateDirectory(Path.Combine(CoreSettings.LocalAppDataFolder, ""));

                // Generate a non repeating 128-bit number /pre-extension/
                tmpFile = Path.Combine(CoreSettings.LocalAppDataFolder, "", Guid.NewGuid() + extension);

                // Removes temp files in the folder that have not been accessed for five hours.
                Clean(Path.Combine(CoreSettings.LocalAppDataFolder, ""));

                if (bytes != null)
                    File.WriteAllBytes(tmpFile, bytes);
                else if (text != null) File.WriteAllText(tmpFile, text);
                else File.WriteAllText(tmpFile, string.Empty);
            }

            // Failure to create required temp folder. This is unlikely on a desktop.
            catch
            {
                // create a temp file in a system native temp folder if the FileSystem LocalAppData variable is unavailable
                try
                {
                    // get the system's native temporary directory
                    tmpFile = Path.GetTempPath() + Guid.NewGuid() + extension;
                    if (bytes != null)
                        File.WriteAllBytes(tmpFile, bytes);
                    else if (text != null) File.WriteAllText(tmpFile, text);
                    else File.WriteAllText(tmpFile, string.Empty);
                } // Failure to create required Temp file due to inadequate C: Drive permissions or Invalid file system drive configuration.

                catch
                {
                    ErrorHandler.ReportError("iron_ocr.temporary_file.creating_temp_file_");
                    return null;
                }
            }

            try
            {
                if (new FileInfo(tmpFile) != null)
                    return new TemporaryFile(tmpFile);
                ErrorHandler.ReportError("iron_ocr.temporary_file.file_info_unavailable");
                return null;
            } // Failure to create required Temp file due to inadequate C: Drive permissions or Invalid file system drive configuration.

            catch
            {
                ErrorHandler.ReportError("iron_ocr.temporary_file.content_creation_failed");
                return null;
            }
        }

        internal static void Clean(string directory)
        {
            // only clean once per process
            if (_clean)
                return;

            _clean = true;

            try
            {
                foreach (var file in new
                DirectoryInfo(directory).GetFiles("*.ironocr.temp"))
                    if (file.LastAccessTime.AddHours(5) < DateTime.Now)
                        try
                        {
                            File.Delete(file.FullName);
                        }
                        catch
                        {
                            // ignored
                        }
            }

            catch
            {
                // ignored
            }
        }

        #endregion

        #region Data members

        internal void TempFileWrite(string value) => File.WriteAllText(_path, value);

        internal void TempFileWrite(byte[] bytes) => File.WriteAllBytes(_path, bytes);

        internal string TempFileReadString() => File.ReadAllText(_path);

        internal byte[] TempFileReadByteArray() => File.ReadAllBytes(_path);

        /// <summary>
        /// Returns the file path of the current temporary file
        /// </summary>
        public override string ToString() => _path;

        #endregion

        #region Debug

        /// <summary>
        /// Returns the file path of the current temporary file
        /// </summary>
        public string GetPath => _path;

        /// <summary>
        /// Returns the file path of the current temporary file without its extension
        /// </summary>
        public string GetPathNoExt => Path.ChangeExtension(_path, null);

        #endregion
    }
}
