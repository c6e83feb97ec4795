using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using EvtaLiaware.Pdfium;
using EvtaLiaware.Pdfium.QPdf;
using VYTxaG3tlw8elkPn5K0iISlwkkQTqoOnPufMTBprVqvi8cQ87iVxH7t4jKJ45rMkhP43wh;
using pVSjqP4mAZLkixZ7R4pi3yqiCZiBUDzA90CfNZP2AdVK99qX20d6junP2nv5;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Owns a native qpdf handle; SafeHandle guarantees ReleaseHandle runs once, even if the owner
    /// never disposes it.
    /// </summary>
    internal class QPdfHandle : SafeHandle
    {
        private const int ErrorExitCode = 2;
        private const int WarningExitCode = 3;

        // The buffer given to ReadMemory; qpdf holds its address until qpdf_cleanup.
        private GCHandle pinnedData;

        /// <summary>
        /// Starts with a zero handle, so IsInvalid is true until Create stores the handle returned
        /// by qpdf_init.
        /// </summary>
        private QPdfHandle()
            : base(IntPtr.Zero, vjruap.xybvfi(1) != 0) // Free on release
        {
        }

        public override bool IsInvalid => handle == IntPtr.Zero;

        /// <summary>
        /// qpdf_init runs before SetHandle so the handle is stored only once it exists; a zero
        /// result leaves the instance invalid and ReleaseHandle is skipped.
        /// </summary>
        public static QPdfHandle Create()
        {
            var pdf = new QPdfHandle();
            IntPtr handle = QPdfInterop.qpdf_init();
            pdf.SetHandle(handle);
            return pdf;
        }

        /// <summary>
        /// Read a PDF from a memory buffer
        /// </summary>
        /// <param name="data">The data</param>
        /// <param name="password">password or empty string</param>
        /// <returns>Error code</returns>
        public int ReadMemory(byte[] data, string password)
        {
            // qpdf keeps reading from the buffer's address after qpdf_read_memory returns (while
            // the document is processed and written), so the pin is held until ReleaseHandle.
            if (pinnedData.IsAllocated)
                pinnedData.Free();
            pinnedData = System.Runtime.InteropServices.GCHandle.Alloc(data, System.Runtime.InteropServices.GCHandleType.Pinned);

            // The length is widened to UInt64 for the native size parameter.
            return QPdfInterop.qpdf_read_memory(handle, vjruao.xybvff(60379), pinnedData.AddrOfPinnedObject(), (UInt64)data.Length, password);
        }

        /// <summary>
        /// Prepare to write PDF to a file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int InitWrite(string fileName)
        {
            return QPdfInterop.qpdf_init_write(handle, fileName);
        }

        /// <summary>
        /// When a document is being processed, to linearize the document or not?
        /// </summary>
        /// <param name="linearize"></param>
        public void SetLinearization(bool linearize)
        {
            QPdfInterop.qpdf_set_linearization(handle, linearize ? 1 : 0);
        }

        /// <summary>
        /// Check if a linearized document is linearized?
        /// </summary>
        /// <returns></returns>
        public bool IsLinearized()
        {
            // True only when the native result equals exactly the value from xybvfi(1); any other
            // result counts as not linearized.
            return QPdfInterop.qpdf_is_linearized(handle) == vjruap.xybvfi(1);
        }

        /// <summary>
        /// Write out a processed PDF to a file
        /// </summary>
        /// <returns></returns>
        public int Write()
        {
            return QPdfInterop.qpdf_write(handle);
        }

        /// <summary>
        /// Is there an error
        /// </summary>
        /// <returns></returns>
        public bool HasError()
        {
            return QPdfInterop.qpdf_has_error(handle) != 0;
        }

        /// <summary>
        /// Insert a newline before "endstream" keyword?
        /// </summary>
        /// <param name="newline"></param>
        public void SetNewlineBeforeEndstream(bool newline)
        {
            QPdfInterop.qpdf_set_newline_before_endstream(handle, newline);
        }

        /// <summary>
        /// Set minimal pdf version
        /// </summary>
        /// <param name="version">String in one of "1.0" ... "1.7", "2.0" (case-sensitive)</param>
        public void SetMinimumPdfVersion(string version)
        {
            QPdfInterop.qpdf_set_minimum_pdf_version(handle, version);
        }

        /// <summary>
        /// Get an error returned by qpdf
        /// </summary>
        /// <returns></returns>
        public IntPtr GetError()
        {
            return QPdfInterop.qpdf_get_error(handle);
        }

        /// <summary>
        /// Get the text of a warning or error
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string GetErrorFullText(IntPtr error)
        {
            // The native string is copied with the ANSI marshaller and the managed string is
            // returned.
            IntPtr dd = QPdfInterop.qpdf_get_error_full_text(handle, error);
            return Marshal.PtrToStringAnsi(dd);
        }

        /// <summary>
        /// Are more warnings pending?
        /// </summary>
        /// <returns></returns>
        public bool MoreWarnings()
        {
            return QPdfInterop.qpdf_more_warnings(handle) != 0;
        }

        /// <summary>
        /// Get the next warning
        /// </summary>
        /// <returns></returns>
        public string NextWarning()
        {
            // A zero pointer means no warning is pending, and null is returned instead of reading
            // text from it.
            var er = QPdfInterop.qpdf_next_warning(handle);
            if (er == IntPtr.Zero)
                return null;
            return GetErrorFullText(er);
        }

        /// <summary>
        /// The JSON job reads and writes files, so the buffer goes through temporary files; both
        /// are deleted in finally whether or not the job throws.
        /// </summary>
        public string ExportJson(
            byte[] data,
            QPdfJsonOptions options)
        {
            string inputFile = null;
            string outputFile = null;
            
            // Null checks cover a failure before a path was assigned, and Exists covers a file
            // that is already gone.
            try
            {
                // Write input bytes to a temp file
                inputFile = Path.GetTempFileName();
                File.WriteAllBytes(inputFile, data);
                
                // Create temp output file for JSON
                outputFile = Path.GetTempFileName();
                
                // Run qpdfjob with JSON output
                RunJsonJob(inputFile, outputFile, options);
                
                // Read JSON result as UTF-8
                var json = File.ReadAllText(outputFile, Encoding.UTF8);
                return json;
            }
            finally
            {
                // Clean up temp files
                if (inputFile != null && File.Exists(inputFile))
                    File.Delete(inputFile);
                if (outputFile != null && File.Exists(outputFile))
                    File.Delete(outputFile);
            }
        }

        /// <summary>
        /// Export PDF structure to JSON using the qpdfjob JSON API.
        /// </summary>
        public void ExportJsonToFile(
                byte[] data,
                string outputFile,
                QPdfJsonOptions options)
        {
            // The caller owns outputFile and it is left in place; only the temporary input copy is
            // removed.
            string inputFile = null;
            
            try
            {
                // Write input to temp file for JSON API
                inputFile = Path.GetTempFileName();
                File.WriteAllBytes(inputFile, data);
                
                // Run qpdfjob with JSON output
                RunJsonJob(inputFile, outputFile, options);
            }
            finally
            {
                // Clean up temp file
                if (inputFile != null && File.Exists(inputFile))
                    File.Delete(inputFile);
            }
        }
        
        /// <summary>
        /// Builds the job description as a JSON string; paths are made absolute and escaped so the
        /// native job sees the same file regardless of its working directory.
        /// </summary>
        private void RunJsonJob(
            string inputFile,
            string outputFile,
            QPdfJsonOptions options)
        {
            // Build JSON job configuration for qpdfjob
            var jsonBuilder = new StringBuilder();
            jsonBuilder.Append(vjruao.xybvff(60392));
            jsonBuilder.Append(vjruao.xybvff(59411) + EscapeJson(Path.GetFullPath(inputFile)) + vjruao.xybvff(59442));
            jsonBuilder.Append(string.Format(
                vjruao.xybvff(59487),
                options.JsonVersion));
            
            // Add decode level if not None
            if (options.DecodeLevel != vjrtxx.epeele)
            {
                var decodeLevelStr = options.DecodeLevel switch
                {
                    vjrtxx.epeelf => vjruao.xybvff(59510),
                    vjrtxx.epeelg => vjruao.xybvff(59540),
                    vjrtxx.epeelh => vjruao.xybvff(59566),
                    _ => vjruao.xybvff(59602)
                };
                jsonBuilder.Append(vjruao.xybvff(59646) + decodeLevelStr + vjruao.xybvff(59666));
            }
            
            // Add stream data mode if not None
            if (options.StreamDataMode != vjrtxw.epeele)
            {
                var streamDataModeStr = options.StreamDataMode switch
                {
                    vjrtxw.epeelf => vjruao.xybvff(59662),
                    vjrtxw.epeeli => vjruao.xybvff(59696),
                    _ => vjruao.xybvff(59602)
                };
                jsonBuilder.Append(vjruao.xybvff(59742) + streamDataModeStr + vjruao.xybvff(59666));
            }
            
            // Add file prefix when set
            if (options.StreamDataMode == vjrtxw.epeeli && !string.IsNullOrEmpty(options.FilePrefix))
            {
                jsonBuilder.Append(vjruao.xybvff(59763) + EscapeJson(options.FilePrefix) + vjruao.xybvff(59666));
            }
            
            jsonBuilder.Append(vjruao.xybvff(59796) + EscapeJson(Path.GetFullPath(outputFile)) + vjruao.xybvff(59666));
            jsonBuilder.Append(vjruao.xybvff(59817));
            
            var jobJson = jsonBuilder.ToString();
            
            // The whole job JSON, including both temporary paths, goes to the log before the run.
            EvtaLiaware.Logger.Log(vjruao.xybvff(59857) + jobJson, (ConsoleColor)vjruap.xybvfi(12));
            
            // Run qpdfjob with JSON configuration
            var result = QPdfInterop.qpdfjob_run_from_json(jobJson);
            // Only this result code throws, and the message includes the job JSON; the warning
            // code and other non-zero codes are only logged.
            if (result == vjruap.xybvfi(4)) // QPDF_ERRORS
            {
                throw new Exception(string.Format(
                    vjruao.xybvff(59894),
                    result,
                    jobJson));
            }
            if (result == vjruap.xybvfi(6)) // QPDF_SUCCESS_WITH_WARNINGS
            {
                EvtaLiaware.Logger.Log(vjruao.xybvff(58962) + jobJson, (ConsoleColor)vjruap.xybvfi(12));
            }
            else if (result != 0) // QPDF_SUCCESS = 0
            {
                EvtaLiaware.Logger.Log(string.Format(vjruao.xybvff(59067), result, jobJson), (ConsoleColor)vjruap.xybvfi(12));
            }
        }
        
        /// <summary>
        /// Escape a JSON string value.
        /// </summary>
        private string EscapeJson(string value)
        {
            // Null and empty input come back unchanged, so a null value adds nothing between the
            // surrounding fragments.
            if (string.IsNullOrEmpty(value))
                return value;
            
            // The replacements run in order, and each one sees the output of the ones before it;
            // reordering them can change the result.
            return value
                .Replace(vjruao.xybvff(59141), vjruao.xybvff(59190))
                .Replace(vjruao.xybvff(59189), vjruao.xybvff(59179))
                .Replace(vjruao.xybvff(59182), vjruao.xybvff(59180))
                .Replace(vjruao.xybvff(59171), vjruao.xybvff(59169))
                .Replace(vjruao.xybvff(59172), vjruao.xybvff(59226));
        }

        /// <summary>
        /// qpdf_cleanup takes the handle by reference, so a copy is passed; the field is zeroed
        /// afterwards so it never holds the released value.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            var x = handle;
            QPdfInterop.qpdf_cleanup(ref x);
            handle = IntPtr.Zero;
            if (pinnedData.IsAllocated)
                pinnedData.Free();
            return true;
        }
    }
}
