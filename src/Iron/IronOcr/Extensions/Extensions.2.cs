/*
 * Logging helpers and a disposable temporary file. The print methods send text to Logger, and
 * PrintPrettyTrace also writes coloured text to the console when console logging is enabled.
 * TempFile.Create writes a GUID-named file under Installation.InstallationPath, falling back to
 * the system temp directory, and sweeps stale files from the installation folder first. Dispose or
 * the finalizer deletes the file.
 */
using System;
using System.IO;
using IO = System.IO;

namespace IronOcr.Extensions
{
    internal static class ExtensionMethods
    {
        internal static void PrintPrettyTrace(string value, ConsoleColor color = ConsoleColor.Yellow)
        {
            // Console output happens only when the Console bit is set in the LoggingMode flags;
            // the Logger call below runs either way.
            if ((Logger.LoggingMode & LoggingModes.Console) == LoggingModes.Console)
            {
                // The previous console colour is saved and restored, so later console output keeps
                // its colour.
                var old = Console.ForegroundColor;
                Console.ForegroundColor = color;
                Console.WriteLine("" + value);
                Console.ForegroundColor = old;
            }

            Logger.Log("" + value, color);
        }

        internal static void PrintExtra(string value)
        {
            Logger.Log("" + value, ConsoleColor.Yellow);
        }

        internal static void PrintError(Exception ex)
        {
            // A null exception is logged as an empty string rather than throwing.
            string error = ex != null ? ex.ToString() : null;

            if (error == null)
            {
                error = "";
            }

            PrintExtra(error);
        }

        internal static void PrintPrettyException(string trace, Exception ex)
        {
            PrintExtra(trace);
            PrintError(ex);
        }

    }

    internal class TempFile : IDisposable
    {
        public override string ToString()
        {
            return workingPath;
        }

        public string Uri
        {
            get
            {
                return workingPath;
            }
        }

        public string Uri2
        {
            get
            {
                return IO.Path.ChangeExtension(workingPath, null);
            }
        }

        /// <summary>
        /// Deletes files in the given folder that have not been accessed for more than seven hours.
        /// The static flag is set and never cleared here, so the sweep runs at most once per
        /// process.
        /// </summary>
        internal static void GarbosDump(string path)
        {
            //in case someone makes a bunch of really small ocr processes prevent trying to clean up all of the time.
            if (garbosWorking)
            {
                return;
            }

            garbosWorking = true;

            try
            {
                DirectoryInfo directory = new DirectoryInfo(path);
                FileInfo[] files = directory.GetFiles("");

                foreach (var file in files)
                {
                    // Example: a file last accessed at 08:00 is deleted by a sweep at 15:01 but
                    // kept by one at 14:59.
                    if (file.LastAccessTime.AddHours(7) < DateTime.Now)
                    {
                        try
                        {
                            // Files that cannot be deleted, such as ones still open, are skipped
                            // silently.
                            File.Delete(file.FullName);
                        }
                        catch { }
                    }
                }
            }
            catch { }

        }

        string workingPath;

        const string tempFileSuffix = ".ironocr.temp";

        static bool garbosWorking;

        bool disposed;

        /// <summary>
        /// The extension is normalised to start with a dot, e.g. "pdf" becomes ".pdf", and a null
        /// or blank value gives no extension.
        /// </summary>
        public static TempFile Create(string fileName = null, byte[] contents = null, string text = null)
        {
            if (false == string.IsNullOrWhiteSpace(fileName))
            {
                if (false == fileName.StartsWith("."))
                {
                    fileName = "." + fileName;
                }

                fileName = "" + fileName;
            }
            else
            {
                fileName = "";
            }

            string path = null;

            try
            {
                IO.Directory.CreateDirectory(IO.Path.Combine(Installation.InstallationPath, ""));

                // A new GUID keeps names unique, so concurrent callers never share a file.
                path = IO.Path.Combine(Installation.InstallationPath, "", Guid.NewGuid().ToString() + fileName);

                GarbosDump(IO.Path.Combine(Installation.InstallationPath, ""));

                // Bytes take precedence over text, and with neither given an empty file is
                // written, so the path always exists on success.
                if (null != contents)
                {
                    IO.File.WriteAllBytes(path, contents);
                }
                else if (null != text)
                {
                    IO.File.WriteAllText(path, text);
                }
                else
                {
                    IO.File.WriteAllText(path, string.Empty);
                }
            }
            catch
            {
                try
                {
                    // Any failure in the installation folder, including the sweep, falls back to
                    // the system temp directory.
                    path = IO.Path.GetTempPath() + Guid.NewGuid().ToString() + fileName;
                    if (null != contents)
                    {
                        IO.File.WriteAllBytes(path, contents);
                    }
                    else if (null != text)
                    {
                        IO.File.WriteAllText(path, text);
                    }
                    else
                    {
                        IO.File.WriteAllText(path, string.Empty);
                    }
                }
                catch
                {
                    PrintExtra("Cant create temp file");
                    // Callers must handle a null result when neither location is writable.
                    return null;
                }
            }

            try
            {
                // A new FileInfo is never null, so this returns the TempFile unless the
                // constructor throws.
                FileInfo pathCheck = new FileInfo(path);

                if (null != pathCheck)
                {
                    return new TempFile(path);
                }

                PrintExtra("Cant create temp file");
            }
            catch
            {
                PrintExtra("Cant create temp file");
            }

            return null;
        }

        /// <summary>
        /// Replaces the file's whole content with the text rather than adding to it.
        /// </summary>
        internal void AppendAllText(string text)
        {
            IO.File.WriteAllText(workingPath, text);
        }

        internal void WriteAllBytes(byte[] contents)
        {
            IO.File.WriteAllBytes(workingPath, contents);
        }

        internal string ReadAllText()
        {
            return IO.File.ReadAllText(workingPath);
        }

        internal byte[] ContentsBytes()
        {
            return IO.File.ReadAllBytes(workingPath);
        }

        /// <summary>
        /// The disposed flag is set only after a successful delete, so a failed delete is retried
        /// by a later call or by the finalizer.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            try
            {
                IO.File.Delete(workingPath);
                disposed = true;
            }
            catch {}
        }

        ~TempFile()
        {
            Dispose();
        }

        /// <summary>
        /// Private, so instances come only from Create, which has already written the file.
        /// </summary>
        TempFile(string path)
        {
            workingPath = path;
        }

        static void PrintExtra(string value)
        {
            ExtensionMethods.PrintExtra(value);
        }
    }
}
