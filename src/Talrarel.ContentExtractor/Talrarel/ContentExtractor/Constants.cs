/*
 * Holds the extension lists that ParserFactory checks one after another to pick a content type for
 * a file. Each list maps to one FileContentType and so, through GetParser, to one parser.
 */
using System.Text.RegularExpressions;

namespace Talrarel.ContentExtractor
{
    /// <summary>
    /// ParserFactory compares these entries against the extension after lowercasing it and
    /// stripping dots, using exact matching (ignoring case for BinaryExtensions, whose entries mix
    /// cases). So only entries without a dot can ever match.
    /// </summary>
    internal static class Constants
    {
        // Extension Lookups
        internal static Regex WHITE_SPACE_REGEX_PATTERN = new Regex(@"(\s)\1+", RegexOptions.Compiled);

        // Document types
        internal static readonly string[] PdfExtensions = { "pdf" };
        /// <summary>
        /// Word-processing extensions, which map to Document and are read with Aspose.Words as one
        /// block of text.
        /// </summary>
        internal static readonly string[] DocumentExtensions = { "docx", "docm" };
        /// <summary>
        /// Spreadsheet extensions, which map to Spreadsheet and are read with Aspose.Cells one cell
        /// at a time.
        /// </summary>
        internal static readonly string[] SpreadsheetExtensions = { "xlsx", "xlsm" };
        /// <summary>
        /// Presentation extensions, which map to Presentation and are read with Aspose.Slides slide
        /// by slide.
        /// </summary>
        internal static readonly string[] PresentationExtensions = { "pptx", "pptm" };
        /// <summary>
        /// Mixed-case entries still match because this list alone is searched with
        /// OrdinalIgnoreCase. For example, "Exe" becomes "exe" and matches "EXE". Binary files
        /// yield a single empty string, so their extracted text is just one line break.
        /// </summary>
        internal static readonly string[] BinaryExtensions = { "0XE", "3g2", "3gp", "73K", "89K", "A6P", "AC", "ACC", "ACR", "ACTION", "ACTM", "AHK", "aif", "AIR", "APK", "APP", "ARSCRIPT", "AS", "ASB", "avi", "AWK", "AZW2", "BAT", "BEAM", "BIN", "BTM", "cab", "cda", "CEL", "CELX", "cfg", "CMD", "COF", "COM", "COMMAND", "CPL", "CRT", "CSH", "cur", "DEK", "DLD", "dll", "DMC", "dmp", "drv", "DXL", "EAR", "EBM", "EBS", "EBS2", "ECF", "EHAM", "ELF", "ES", "EX4", "EXE", "EXOPC", "EZS", "FAS", "FKY", "flv", "fnt", "fon", "FPI", "FRS", "FXP", "GADGET", "GS", "h264", "HAM", "HMS", "HPF", "icns", "ico", "IIM", "INF", "ini", "INS", "INX", "IPA", "IPF", "ISP", "ISU", "JAR", "JOB", "JS", "JSE", "JSX", "KIX", "KSH", "LNK", "LO", "LS", "m4v", "MCR", "MEL", "mid", "midi", "mkv", "mov", "mp3", "mp4", "mpa", "mpeg", "mpg", "MPX", "MRC", "MS", "MSC", "MSI", "MSP", "MST", "MXE", "NEXE", "OBS", "ogg", "ORE", "OSX", "otf", "OTM", "OUT", "PAF", "PEX", "PIF", "PLX", "PRC", "PRG", "PS1", "PVD", "PWC", "PYC", "PYO", "QPX", "RBX", "REG", "RGS", "rm", "ROX", "RPJ", "RUN", "S2A", "SBS", "SCA", "SCAR", "SCB", "SCR", "SCRIPT", "SCT", "SHB", "SHS", "SMM", "SPR", "swf", "sys", "TCP", "THM", "TLB", "TMS", "ttf", "U3P", "UDF", "UPX", "URL", "VB", "VBE", "VBS", "VBSCRIPT", "VLX", "vob", "VPM", "wav", "WCM", "WIDGET", "WIZ", "wma", "wmv", "WORKFLOW", "wpl", "WS", "WSF", "WSH", "XAP", "XBAP", "XQT", "XYS", "ZL9" };
        /// <summary>
        /// Image extensions, which map to Image. This list is checked after the plain-text list and
        /// before the binary list.
        /// </summary>
        internal static readonly string[] ImageExtensions = { "jpg", "jpeg", "png", "gif", "bmp" };
        /// <summary>
        /// Plain-text extensions, which map to PlainText and are read line by line with a
        /// StreamReader. An empty extension also maps to PlainText.
        /// </summary>
        internal static readonly string[] PlainTextExtensions = { "txt", "log", "csv", "xml", "html", "htm" };
    }
}
