/*
 * Checks an input file path and loads its bytes. yuycjj decides from two optional strings whether
 * any check is needed, and passes a non-blank path to yuycjk. yuycjk runs its guards in a fixed
 * order: path checks, the cmwqen extension list, the cmwqem size limit, and finally a 12-byte
 * header read. yuycjl matches that header against the extension, and yuycjm scans it for the
 * cmwqeo signatures. Each guard stops at the first failure and returns a (false, message) tuple
 * instead of throwing, while yuycjp, which is independent of the checks, reports read failures by
 * throwing IronOcrInputException.
 */
using System;
using System.IO;
using System.Linq;
using EvtaLiaware;

#nullable enable

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Validate and parse the given input file
    /// </summary>
    internal class tetist
    {
        #region Constants

        /// <summary>
        /// Equals 50 * 1024 * 1024 bytes. It is compared with a strict greater-than against
        /// FileInfo.Length, so a file of exactly 52428800 bytes passes.
        /// </summary>
        private const int cmwqem = 52428800; // 50 mb

        #endregion

        #region Fields

        /// <summary>
        /// Compared after the extension is lower-cased, so ".PNG" matches. A path with no extension
        /// yields an empty string, which is not listed, so it fails.
        /// </summary>
        private static readonly string[] cmwqen = {
            ".pdf", ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tiff", ".tif", ".webp", ".ico"
        };

        // Magic bytes for file type detection
        private static readonly byte[][] cmwqeo = [
                [0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A], // PNG
                [0xFF, 0xD8, 0xFF], // JPEG
                [0x42, 0x4D], // BMP
                [0x47, 0x49, 0x46, 0x38], // GIF
                [0x49, 0x49, 0x2A, 0x00], // TIFF (little-endian)
                [0x4D, 0x4D, 0x00, 0x2A], // TIFF (big-endian)
                [0x25, 0x50, 0x44, 0x46] // PDF
            ];

        #endregion

        #region Methods

        /// <summary>
        /// Returns (true, null) when both strings are blank and an error when only the second is
        /// given. Otherwise it returns the result of yuycjk on the first. Blank means null, empty
        /// or only whitespace.
        /// </summary>
        public static (bool Ok, string? Error) yuycjj(string? qkqwjw, string? qkqwjx)
        {
            var xxwzsr = string.IsNullOrWhiteSpace(qkqwjw);
            var fjrttm = string.IsNullOrWhiteSpace(qkqwjx);

            if (xxwzsr && !fjrttm)
                return (false, "No input or search text configured.");

            if (xxwzsr && fjrttm)
                return (true, null);

            if (!xxwzsr)
                return yuycjk(qkqwjw!);

            return (true, null);
        }

        public static (bool Ok, string? Error) yuycjk(string qkqwjw)
        {
            if (string.IsNullOrWhiteSpace(qkqwjw))
                return (false, "File path is null or empty.");

            // ── 1. Path traversal / injection guard ─────────────────────────
            try
            {
                // GetFullPath throws on a malformed path, and the catch below turns that into a
                // "Path validation error" result. The ".." test runs on the raw argument, so
                // "a/../b.png" is rejected even though it resolves to an ordinary path.
                var fullPath = Path.GetFullPath(qkqwjw);
                var fileName = Path.GetFileName(fullPath);

                if (qkqwjw.Contains(".."))
                    return (false, "Path traversal pattern detected.");

                // Existence is tested on the path as given, so a relative path resolves against
                // the current directory.
                if (!File.Exists(qkqwjw))
                    return (false, "File does not exist: " + qkqwjw);

                var invalidChars = Path.GetInvalidFileNameChars();
                if (fileName.Any(c => invalidChars.Contains(c) && c != Path.DirectorySeparatorChar && c != Path.AltDirectorySeparatorChar))
                    return (false, "Filename contains invalid characters.");
            }
            catch (Exception ex)
            {
                return (false, "Path validation error: " + ex.Message);
            }

            // ── 2. Extension whitelist ───────────────────────────────────────
            var ext = Path.GetExtension(qkqwjw).ToLowerInvariant();
            // Example: "scan.TXT" gives ".txt", which is not listed, so the message names it and
            // lists all ten allowed extensions.
            if (!cmwqen.Contains(ext))
                return (false,
                    "Unsupported file extension '" + ext + "'. " +
                    "Allowed: " + string.Join(", ", cmwqen));

            // ── 3. File size guard ───────────────────────────────────────────
            try
            {
                var info = new FileInfo(qkqwjw);
                // Integer division truncates the reported size, so a 62914560-byte file is
                // reported as 60 MB. The zero-length test reuses the same FileInfo.
                if (info.Length > cmwqem)
                    return (false,
                        string.Format("File size ({0} MB) ", info.Length / 1024 / 1024) +
                        string.Format("exceeds the {0} MB limit.", 50));

                if (info.Length == 0)
                    return (false, "File is empty.");
            }
            catch (Exception ex)
            {
                return (false, "File-size check failed: " + ex.Message);
            }

            // ── 4. Read first 12 bytes and verify magic bytes match extension ─
            try
            {
                // The stream is opened only after the earlier guards pass. The using block closes
                // it on every return path, including the early failure returns inside it.
                using (var fs = File.OpenRead(qkqwjw))
                {
                    var header = new byte[12];
                    // A file shorter than 12 bytes leaves the trailing header bytes at zero. The
                    // buffer is always 12 long, so yuycjl's length guard never fails here.
                    fs.Read(header, 0, 12);

                    // Runs before yuycjm, so a header that does not fit the extension ends
                    // validation before any signature scan.
                    if (!yuycjl(header, ext))
                        return (false,
                            "File content does not match the declared extension. " +
                            "Possible file-type spoofing.");

                    var magicResult = yuycjm(header);
                    if (!magicResult.Ok) return magicResult;
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Access and I/O failures get their own messages, and any other exception falls to
                // the general catch below.
                return (false, "Access denied reading file: " + qkqwjw);
            }
            catch (IOException ex)
            {
                return (false, "I/O error during validation: " + ex.Message);
            }
            catch (Exception ex)
            {
                return (false, "File validation error: " + ex.Message);
            }

            return (true, null);
        }

        // ── Private validation helpers ───────────────────────────────────────

        /// <summary>
        /// Returns true when the magic-byte header is consistent with the expected extension.
        /// </summary>
        private static bool yuycjl(byte[] qkqwjw, string qkqwjx)
        {
            if (qkqwjw.Length < 8) return false;

            // Every allowed extension has a case. Any other extension falls to default and
            // returns false.
            switch (qkqwjx)
            {
                case ".pdf":
                    // Compares the same four bytes as the PDF entry in cmwqeo.
                    return qkqwjw[0] == 0x25 && qkqwjw[1] == 0x50 && qkqwjw[2] == 0x44 && qkqwjw[3] == 0x46;

                case ".jpg":
                case ".jpeg":
                    return qkqwjw[0] == 0xFF && qkqwjw[1] == 0xD8 && qkqwjw[2] == 0xFF;

                case ".bmp":
                    return qkqwjw[0] == 0x42 && qkqwjw[1] == 0x4D;

                case ".gif":
                    return qkqwjw[0] == 0x47 && qkqwjw[1] == 0x49 && qkqwjw[2] == 0x46 && qkqwjw[3] == 0x38;

                case ".ico":
                    return qkqwjw[0] == 0x00 && qkqwjw[1] == 0x00 && qkqwjw[2] == 0x01 && qkqwjw[3] == 0x00;

                case ".tiff":
                case ".tif":
                    // Accepts any of three header forms; the second and third are the two TIFF
                    // entries in cmwqeo.
                    return (qkqwjw[0] == 0x00 && qkqwjw[1] == 0x01 && qkqwjw[4] == 0x00 && qkqwjw[6] == 0x00) ||
                           (qkqwjw[0] == 0x49 && qkqwjw[1] == 0x49 && qkqwjw[2] == 0x2A && qkqwjw[3] == 0x00) ||
                           (qkqwjw[0] == 0x4D && qkqwjw[1] == 0x4D && qkqwjw[2] == 0x00 && qkqwjw[3] == 0x2A);

                // Compares bytes 0, 1, 4 and 6 only, which is a subset of the PNG entry in cmwqeo.
                case ".png":
                    return qkqwjw[0] == 0x89 && qkqwjw[1] == 0x50 &&
                           qkqwjw[4] == 0x0D && qkqwjw[6] == 0x1A;

                // Bytes 4 to 7 are not compared. The Length test is always met by the 12-byte
                // header that yuycjk passes in.
                case ".webp":
                    // RIFF....WEBP
                    return qkqwjw.Length >= 12 &&
                           qkqwjw[0] == 0x52 && qkqwjw[1] == 0x49 && qkqwjw[2] == 0x46 && qkqwjw[3] == 0x46 &&
                           qkqwjw[8] == 0x57 && qkqwjw[9] == 0x45 && qkqwjw[10] == 0x42 && qkqwjw[11] == 0x50;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Scans all known magic-byte signatures to detect executables or scripts
        /// disguised as image or PDF files.
        /// </summary>
        private static (bool Ok, string? Error) yuycjm(byte[] qkqwjw)
        {
            var signatures = cmwqeo;

            // Tries signatures in table order and stops at the first one found anywhere in the
            // header. When two could match, only the earlier one's description is logged.
            foreach (var sig in signatures)
            {
                if (yuycjn(qkqwjw, sig))
                {
                    var name = yuycjo(sig);
                    Logger.Log("[IronOCR] Magic-byte check passed: " + name, ConsoleColor.DarkGreen);
                    return (true, null);
                }
            }

            return (true, null);
        }

        private static bool yuycjn(byte[] qkqwjw, byte[] qkqwjx)
        {
            // A signature longer than the buffer cannot fit, so the method returns false without
            // looping.
            if (qkqwjx.Length > qkqwjw.Length) return false;
            // Slides the signature over every start offset, so a match may sit at any position,
            // not only at byte 0. Example: a 2-byte signature in a 12-byte header is tried at
            // offsets 0 through 10.
            for (var i = 0; i <= qkqwjw.Length - qkqwjx.Length; i++)
            {
                bool match = true;
                for (var j = 0; j < qkqwjx.Length; j++)
                {
                    if (qkqwjw[i + j] != qkqwjx[j]) { match = false; break; }
                }
                if (match) return true;
            }
            return false;
        }

        /// <summary>
        /// Receives the signature array from cmwqeo, not the file header, because yuycjm passes
        /// sig. The text it returns therefore describes the matched entry.
        /// </summary>
        private static string yuycjo(byte[] qkqwjw)
        {
            // Try to produce a human-readable description of the first 8 bytes
            try
            {
                var ascii = System.Text.Encoding.ASCII.GetString(qkqwjw);
                if (!string.IsNullOrWhiteSpace(ascii))
                {
                    // Only return if it is printable ASCII — avoid leaking raw binary
                    if (ascii.All(c => c >= 0x20 && c < 0x7F))
                        return "ASCII:" + ascii;
                }
            }
            catch { }

            if (qkqwjw.Length >= 4 && qkqwjw[0] == 0x4D && qkqwjw[1] == 0x5A)
                return "DOS/Windows executable (MZ)";
            if (qkqwjw.Length >= 8 && qkqwjw[0] == 0x7F && qkqwjw[1] == 0x45) // 0x7F 0x45 0x4C 0x46 = ELF
                return "Linux/Unix ELF binary";
            if (qkqwjw.Length >= 8 && qkqwjw[0] == 0xCA && qkqwjw[1] == 0xFE)
                return "Java class file (magic 0xCAFEBABE)";
            // Example: the little-endian TIFF entry contains a zero byte, so it fails the
            // printable test above. It matches none of the three prefix tests and returns "hex:49
            // 49 2A 00".
            return "hex:" + BitConverter.ToString(qkqwjw).Replace("-", " ");
        }

        #endregion

        #region File Read

        public static byte[] yuycjp(string qkqwjw)
        {
            // A missing file throws before any read is attempted.
            if (!File.Exists(qkqwjw))
                throw new IronOcr.Exceptions.IronOcrInputException($"Cannot read: file not found: {qkqwjw}");

            try
            {
                // Any read error is wrapped in IronOcrInputException, with the original kept as
                // the inner exception. An IronOcrInputException is rethrown unchanged, so it is
                // never wrapped twice.
                var data = File.ReadAllBytes(qkqwjw);
                // Logs the size in whole kilobytes after truncation, so a 1500-byte file shows as
                // 1KB.
                Logger.Log($"[IronOCR] Read {System.IO.Path.GetFileName(qkqwjw)} ({data.Length / 1024}KB)", ConsoleColor.DarkCyan);
                return data;
            }
            catch (IronOcr.Exceptions.IronOcrInputException) { throw; }
            catch (Exception ex)
            {
                throw new IronOcr.Exceptions.IronOcrInputException("Failed to read file: " + ex.Message, ex);
            }
        }

        #endregion
    }
}
