using System;
using System.IO;
using System.Linq;
using IronOcr.Exceptions;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

/// <summary>
///     Internal OCR file code.
/// </summary>
internal partial class PrivateFileHandling
{
    /// <summary>
    ///     This is a safety measure to make sure hosted services are not trying to process over-large files.
    /// </summary>
    private const int RecommendedMaxFileSizeBytes = 52428800; // 50 MB in bytes

    /// <summary>
    ///     Supported file extensions (case insensitive).
    /// </summary>
    private static readonly string[] SupportedExtensions =
    {
        ".pdf", ".bmp", ".tiff", ".tif", ".gif", ".jpg", ".jpeg", ".jp2", ".png",
        ".docx", ".pptx", ".ppt", ".msg"
    };


    /// <summary>
    ///     Recognized file signatures (magic bytes).
    /// </summary>
    private static readonly byte[][] FileSignatures =
    {
        new byte[] { 0x25, 0x50, 0x44, 0x46 }, // PDF - "%PDF"
        new byte[] { 0x42, 0x4D }, // BMP - "BM"
        new byte[] { 0x49, 0x49, 0x2A, 0x00 }, // TIFF (little-endian) - II*
        new byte[] { 0x4D, 0x4D, 0x00, 0x2A }, // TIFF (big-endian) - MM*
        new byte[] { 0xFF, 0xD8, 0xFF }, // JPEG - JFIF
        new byte[] { 0x89, 0x50, 0x4E, 0x47 }, // PNG - "\x89PNG"
        new byte[] { 0x47, 0x49, 0x46, 0x38 }, // GIF - "GIF8"
        new byte[] { 0x00, 0x00, 0x00, 0x0C }, // JPEG2000 - "\x00\x00\x00\x0C"
        new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }, // MSG - "\xD0\xCF\x11\xE0\xA1\xB1\x1A\xE1"
        new byte[]
        {
            0x50, 0x4B, 0x03, 0x04
        } // DOCX - "PK\x03\x04"
    };

    /// <summary>
    ///     Validates that a file input is valid for OCR processing
    /// </summary>
    /// <param name="inputPath">The path to the file.</param>
    /// <returns>
    ///     A tuple containing if the file exists and a user friendly error message.
    ///     If the file exists, the error message will be null.
    /// </returns>
    public static (bool ok, string message) ValidateInputPath(string inputPath)
    {
        // Null, empty or whitespace input is rejected before any file system call is made.
        if (string.IsNullOrWhiteSpace(inputPath))
            return (OkResult: false, Message: new IronOcrInputException().Message);
        // GetFullPath throws on malformed path syntax, and the catch below turns that into a
        // message instead of letting it escape.
        try
        {
            // Basic syntax validation
            var baseType = Path.GetFullPath(inputPath);
            var fileName = Path.GetFileName(inputPath);

            // Check for path traversal
            if (inputPath.Contains("..")) return (OkResult: false, Message: "Invalid file path: path traversal is not allowed");

            // Check for non-existent file
            if (File.Exists(inputPath) == false)
                return (OkResult: false,
                    Message: $"Input does not point to a valid file. Please ensure the following path is correct: {inputPath}");

            // Check for invalid filename
            var invalidFileNameChars = Path.GetInvalidFileNameChars();
            // Separators are checked on the file name part as well as the platform's invalid file
            // name characters.
            if (fileName.Any(c => invalidFileNameChars.Contains(c) ||
                                  c == Path.DirectorySeparatorChar ||
                                  c == Path.AltDirectorySeparatorChar))
                return (OkResult: false, Message: "Invalid file path: file name contains invalid characters");
        }
        catch (Exception ex)
        {
            return (OkResult: false, Message: $"Invalid file path: {ex.Message}");
        }

        // The extension is lowered here and the table holds lower-case entries, so matching
        // ignores case. A path with no extension gives an empty string, which is not in the table
        // and is rejected.
        string extension = Path.GetExtension(inputPath).ToLowerInvariant();

        if (SupportedExtensions.Contains(extension) == false)
            return (OkResult: false,
                Message:
                $"File extension '{extension}' is not supported. Please refer to https://evtaliaware.com/csharp/ocr/how-to/files-and-streams/ for valid types");

        try
        {
            // The limit is 52428800 bytes, which is 50 MB. The message uses integer division, so
            // 60,000,000 bytes is reported as 57MB. An empty file is rejected only after it passes
            // the upper bound.
            var fileInfo = new FileInfo(inputPath);

            // check maximum
            if (fileInfo.Length > RecommendedMaxFileSizeBytes)
                return (OkResult: false,
                    Message: $"File too large ({fileInfo.Length / 1024 / 1024}MB). " +
                             $"If you are sure you wish to continue, " +
                             $"Please ensure it is less than {RecommendedMaxFileSizeBytes / 1024 / 1024}MB by reducing the number of images " +
                             $"in the source image or by increasing {nameof(IronOcrSettings.MaxFileSizeMB)}");

            // check minimum
            if (fileInfo.Length == 0)
                return (OkResult: false, Message: "File is empty");
        }
        catch (Exception ex)
        {
            return (OkResult: false, Message: $"Error reading file: {ex.Message}");
        }

        try
        {
            // Check file signature
            using FileStream fs = File.OpenRead(inputPath);
            // Eight bytes covers the longest entry in FileSignatures. If the file is shorter or
            // Read returns fewer bytes, the unread slots stay zero.
            byte[] header = new byte[8]; // Max signature length needed
            fs.Read(header, 0, 8);

            // The per-extension signature check runs first. The header is then scanned against the
            // table of recognized signatures and refused if it matches none of them.
            bool validSignature = ValidSignature(header, extension);

            if (validSignature == false) return (OkResult: false, Message: $"File exists but type '{extension}' is invalid.");

            var malicious = LookForMaliciousContent(header);
            if (malicious.OkResult == false)
                return malicious;
        }
        catch (UnauthorizedAccessException)
        {
            return (OkResult: false, $"Access denied to specified path: {inputPath}");
        }
        catch (IOException e)
        {
            return (OkResult: false, $"Error reading file: {e.Message}");
        }
        catch (Exception e)
        {
            return (OkResult: false, $"Unexpected error reading file: {e.Message}");
        }

        return (OkResult: true, Message: null);
    }

    /// <summary>
    /// Bytes 0, 1, 4 and 6 are compared, or the leading bytes for JPEG and DOCX/PPTX, whose bytes
    /// 4 and 6 vary. Any extension without a case returns false.
    /// </summary>
    private static bool ValidSignature(byte[] fileBytes, string extension)
    {
        // Indices up to 6 are read, so buffers shorter than 8 bytes are refused before indexing.
        if (fileBytes.Length < 8) return false;

        switch (extension.ToLowerInvariant())
        {
            case ".pdf":
                return fileBytes[0] == 0x25 && // %
                       fileBytes[1] == 0x50 && // P
                       fileBytes[4] == 0x2D && // -
                       fileBytes[6] == 0x2E;      // . (as in "%PDF-1.7")
            case ".png":
                return fileBytes[0] == 0x89 && // 
                       fileBytes[1] == 0x50 && // P
                       fileBytes[4] == 0x0D && // CR
                       fileBytes[6] == 0x1A;      // SUB
            case ".bmp":
                return fileBytes[0] == 0x42 && // B
                       fileBytes[1] == 0x4D && // M
                       fileBytes[4] == 0x00 && // 
                       fileBytes[6] == 0x00;      // reserved
            case ".msg":
                return fileBytes[0] == 0xD0 && // Ð
                       fileBytes[1] == 0xCF && // Ï
                       fileBytes[4] == 0xA1 && // ¡
                       fileBytes[6] == 0x1A;      // SUB
            case ".docx":
            case ".pptx":
                return fileBytes[0] == 0x50 && // P
                       fileBytes[1] == 0x4B && // K
                       fileBytes[2] == 0x03 && // ETX
                       fileBytes[3] == 0x04;      // EOT
            case ".jpg":
            case ".jpeg":
                return fileBytes[0] == 0xFF && // ÿ
                       fileBytes[1] == 0xD8 && // Ø
                       fileBytes[2] == 0xFF;      // ÿ
            default:
                return false;
        }
    }

    /// <summary>
    /// Succeeds on the first table entry found anywhere in the header and logs that entry's
    /// description. It fails only when no entry matches.
    /// </summary>
    private static (bool OkResult, string Message) LookForMaliciousContent(byte[] fileBytes)
    {
        byte[][] signatures = FileSignatures;

        foreach (var signature in signatures)
        {
            if (!IsHeaderValid(fileBytes, signature)) continue;
            string signatureHex = GetSignatureDescription(signature);
            Logger.Log($"File matches signature: {signatureHex}", ConsoleColor.Cyan);
            return (OkResult: true, null);
        }
        return (OkResult: false, "Potentially malicious content detected");
    }

    /// <summary>
    ///     Checks whether the given byte sequence occurs in a byte array.
    /// </summary>
    /// <param name="bytesToTest">The first file's bytes</param>
    /// <param name="prefix">The expected prefix of the file.</param>
    private static bool IsHeaderValid(byte[] bytesToTest, byte[] prefix)
    {
        // A pattern longer than the buffer can never match.
        if (prefix.Length > bytesToTest.Length) return false;

        // Every offset is tried, not only the start. For example, a 4-byte entry in an 8-byte
        // header is tested at offsets 0 through 4.
        for (var offset = 0; offset <= bytesToTest.Length - prefix.Length; offset++)
        {
            var match = true;
            for (var i = 0; i < prefix.Length; i++)
            {
                if (bytesToTest[offset + i] == prefix[i]) 
                    continue;
                match = false;
                break;
            }
            if (match) return true;
        }
        return false;
    }

    /// <summary>
    ///     Reads a file into a byte array for use in OCR processing
    /// </summary>
    /// <param name="inputPath"> The path to the file.</param>
    /// <returns>A new byte array containing the file's bytes.</returns>
    public static byte[] ReadInputBytes(string inputPath)
    {
        // Check if file exists
        if (File.Exists(inputPath) == false) throw new IronOcrInputException($"Document not found: {inputPath}");

        try
        {
            // The whole file is held in memory. Its size is logged in whole KB, so 1536 bytes
            // shows as 1KB.
            byte[] fileBytes = File.ReadAllBytes(inputPath);
            Logger.Log($"Loaded {Path.GetFileName(inputPath)} ({fileBytes.Length / 1024}KB)", ConsoleColor.Blue);
            return fileBytes;
        }
        catch (IronOcrInputException)
        {
            // The library's own exception passes through unwrapped. Anything else is wrapped, with
            // the original kept as the inner exception.
            throw; // Re-throw our custom exceptions
        }
        catch (Exception ex)
        {
            throw new IronOcrInputException($"Failed to read input file: {ex.Message}", ex);
        }
    }
}
