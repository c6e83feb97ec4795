using System;
using System.IO;
using System.Linq;
using IronOcr.Exceptions;

namespace Iron.Ocr.Extensions
{
    internal partial class PdfFileValidator
    {
        /// <summary>
        /// 50 * 1024 * 1024 bytes. The error message divides by 1024 twice with integer division,
        /// so a 52,428,801-byte file is reported as 50MB exceeding 50MB.
        /// </summary>
        private const int MaxFileSizeBytes = 52428800;
        /// <summary>
        /// Compared with a lowercased extension that keeps its dot, so entries must look like
        /// ".pdf". It is read outside any try block, so it must be filled before validation runs.
        /// </summary>
        private static readonly string[] AllowedExtensions;
        private static readonly byte[][] SuspiciousPatterns;

        /// <summary>
        /// Validates a file path for safe PDF loading.
        /// Checks: existence, file name, allowed extension, file size and file header.
        /// </summary>
        /// <param name="filePath">The file path to validate.</param>
        /// <returns>A tuple indicating whether validation passed and an error reason if failed.</returns>
        public static (bool IsValid, string Reason) ValidateFilePath(string filePath)
        {
            // Checks run in a fixed order and the first failure returns; Reason is null only on
            // success. Whitespace-only paths count as empty.
            if (string.IsNullOrWhiteSpace(filePath))
                return (false, "File path is null or empty.");

            // 1. Path checks
            try
            {
                // GetFullPath throws for malformed paths; the catch below turns that into a
                // failure result instead of an exception.
                var resolvedPath = Path.GetFullPath(filePath);
                var fileName = Path.GetFileName(resolvedPath);

                // Reject backslashes where they are not the platform's separator (inconsistency
                // between Windows/Unix separators)
                if (filePath.Contains('\\') && Path.DirectorySeparatorChar != '\\')
                {
                    return (false, "File path contains backslashes. Use forward slashes or platform-native paths.");
                }

                // The backslash test runs before this, so on Windows a path such as C:\docs\a.pdf
                // passes it. File.Exists returns false, without throwing, for directories and for
                // paths the caller cannot access.
                if (!File.Exists(filePath))
                {
                    return (false, "File not found: " + filePath);
                }

                // Check for invalid filename characters
                var invalidChars = Path.GetInvalidFileNameChars();
                // && binds tighter than ||, so characters below 32 are always rejected and other
                // invalid characters only when they are not a directory separator.
                if (fileName.Any(c => c < 32 || invalidChars.Contains(c) && c != Path.DirectorySeparatorChar && c != Path.AltDirectorySeparatorChar))
                {
                    return (false, "File name contains invalid characters.");
                }
            }
            catch (Exception ex)
            {
                return (false, $"Path validation error: {ex.Message}");
            }

            // 2. Extension check
            var extension = Path.GetExtension(filePath).ToLowerInvariant();
            // GetExtension gives "" for a name without a dot, and ToLowerInvariant lets ".PDF"
            // match ".pdf".
            if (!AllowedExtensions.Contains(extension))
            {
                return (false, $"File extension '{extension}' is not an allowed PDF-compatible format. Allowed: {string.Join(", ", AllowedExtensions)}");
            }

            // 3. Size limit
            try
            {
                var fileInfo = new FileInfo(filePath);
                // Size is checked before the file is opened, so an oversized file is never read.
                if (fileInfo.Length > MaxFileSizeBytes)
                {
                    return (false, $"File size of {fileInfo.Length / 1024 / 1024}MB exceeds maximum size limit of {MaxFileSizeBytes / 1024 / 1024}MB.");
                }

                // Zero-length files are rejected here rather than by the header check.
                if (fileInfo.Length == 0)
                {
                    return (false, "File is empty (0 bytes).");
                }
            }
            catch (Exception ex)
            {
                return (false, $"File size check failed: {ex.Message}");
            }

            // 4. Magic bytes verification (open file and read header)
            try
            {
                using (var fs = System.IO.File.OpenRead(filePath))
                {
                    var headerBytes = new byte[8];
                    // The count returned by Read is not checked. Bytes it does not fill stay zero,
                    // so a file shorter than eight bytes is judged on a zero-padded header.
                    fs.Read(headerBytes, 0, 8);

                    var isValidHeader = ValidateMagicBytes(headerBytes, extension);
                    if (!isValidHeader)
                    {
                        return (false, "File header does not match the expected format. File may be corrupted or disguised.");
                    }

                    // Detect known suspicious patterns
                    var suspiciousResult = DetectSuspiciousContent(headerBytes);
                    // Runs only after the signature matched; the first matching pattern ends
                    // validation.
                    if (!suspiciousResult.IsValid)
                    {
                        return suspiciousResult;
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // The specific catches must come before catch (Exception), because the compiler
                // rejects a base-type catch placed ahead of them.
                return (false, $"Access denied to file: {filePath}");
            }
            catch (IOException ioEx)
            {
                return (false, $"I/O error reading file: {ioEx.Message}");
            }
            catch (Exception ex)
            {
                return (false, $"File header validation failed: {ex.Message}");
            }

            return (true, null);
        }

        /// <summary>
        /// Validates magic bytes (file signature) against expected format.
        /// TIFF files have TWO valid byte-order variants: II* (66 31 32 0 = little-endian)
        /// and MM* (0 0 31 66 = big-endian). Both must be accepted.
        /// </summary>
        static bool ValidateMagicBytes(byte[] header, string extension)
        {
            // Callers pass exactly eight bytes. A shorter array fails every format, including
            // extensions the switch does not list.
            if (header.Length < 8) return false;

            switch (extension)
            {
                case ".pdf":
                    // PDF: %PDF (25 50 44 46)
                    return header[0] == 0x25 && header[1] == 0x50 &&
                           header[2] == 0x44 && header[3] == 0x46;

                case ".png":
                    // PNG: 89 50 4E 47 0D 0A 1A 0A
                    return header[0] == 0x89 && header[1] == 0x50 &&
                           header[2] == 0x4E && header[3] == 0x47 &&
                           header[4] == 0x0D && header[5] == 0x0A &&
                           header[6] == 0x1A && header[7] == 0x0A;

                case ".jpg":
                case ".jpeg":
                    // JPEG: FF D8 FF (any variant)
                    return header[0] == 0xFF && header[1] == 0xD8 && header[2] == 0xFF;

                case ".tif":
                case ".tiff":
                    // TIFF has TWO valid byte-order variants:
                    //   Little-endian: 49 49 2A 00 (II*)
                    //   Big-endian:   4D 4D 00 2A (MM*)
                    bool isLittleEndian = header[0] == 0x49 && header[1] == 0x49 &&
                                          header[2] == 0x2A && header[3] == 0x00;
                    bool isBigEndian = header[0] == 0x4D && header[1] == 0x4D &&
                                       header[2] == 0x00 && header[3] == 0x2A;
                    return isLittleEndian || isBigEndian;

                case ".svg":
                    // SVG can vary more; SVG files are XML — we do a lighter check
                    // (look for XML declaration or <svg> tag)
                    return header.Length >= 5 &&
                           ((header[0] == 0x3C && header[1] == 0x3F && header[2] == 0x78 &&
                             header[3] == 0x6D && header[4] == 0x6C) || // <?xml (UTF-8)
                            (header[0] == 0x3C && header[1] == 0x73 && header[2] == 0x76 &&
                             header[3] == 0x67) || // <svg
                            (header[0] == 0x3C && header[1] == 0x00 && // <?xml (UTF-16)
                             header[2] == 0x3F && header[3] == 0x00 && header[4] == 0x78));

                default:
                    return true; // Unknown format — allow (will fail at rasterization)
            }
        }

        /// <summary>
        /// Detects potentially suspicious embedded patterns in header bytes.
        /// </summary>
        static (bool IsValid, string Reason) DetectSuspiciousContent(byte[] headerBytes)
        {
            // A missing or short header is treated as clean, not as a failure.
            if (headerBytes == null || headerBytes.Length < 8)
                return (true, null);

            foreach (var pattern in SuspiciousPatterns)
            {
                // Patterns are tried in array order, and the first hit is logged and returned.
                if (ContainsSubsequence(headerBytes, pattern))
                {
                    EvtaLiaware.Logger.Log(
                        "Suspicious pattern detected in file header: " + DescribePattern(pattern),
                        ConsoleColor.Yellow);
                    return (false, "File header contains known suspicious pattern.");
                }
            }

            return (true, null);
        }

        /// <summary>
        /// Checks if a byte array contains a subsequence.
        /// </summary>
        static bool ContainsSubsequence(byte[] haystack, byte[] needle)
        {
            // An empty needle matches at position 0, so an empty pattern flags every header. With
            // an 8-byte haystack and a 3-byte needle, start positions 0 to 5 are tried.
            if (needle.Length > haystack.Length) return false;

            for (int i = 0; i <= haystack.Length - needle.Length; i++)
            {
                bool found = true;
                for (int j = 0; j < needle.Length; j++)
                {
                    if (haystack[i + j] != needle[j])
                    {
                        found = false;
                        break;
                    }
                }
                if (found) return true;
            }
            return false;
        }

        /// <summary>
        /// Reads file bytes with validation.
        /// </summary>
        public static byte[] ReadFileSafe(string filePath)
        {
            // Applies none of ValidateFilePath's extension, size or header rules; it only checks
            // that the file exists and reads all of it.
            if (!System.IO.File.Exists(filePath))
            {
                throw new IronOcrInputException("File not found: " + filePath);
            }

            try
            {
                var bytes = System.IO.File.ReadAllBytes(filePath);
                // Integer division: a 1,500-byte file logs as 1KB, and anything under 1024 bytes
                // logs as 0KB.
                EvtaLiaware.Logger.Log($"Read file: {Path.GetFileName(filePath)} ({bytes.Length / 1024}KB)", ConsoleColor.DarkGreen);
                return bytes;
            }
            catch (IronOcrInputException)
            {
                // Rethrown without wrapping; every other failure becomes an IronOcrInputException
                // that carries the original as its inner exception.
                throw;
            }
            catch (Exception ex)
            {
                throw new IronOcrInputException("Failed to read file: " + ex.Message, ex);
            }
        }
    }
}
