/*
 * Declares the public enums and interfaces used in IPdfClient signatures, such as drawing mode,
 * signature settings, margins and header and footer options. It also declares an internal contract
 * for linearizing, compressing and exporting PDFs to JSON through QPdf types. The rest is
 * supporting enums, integer result codes, a native buffer struct and package constants.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Iron.Ocr.Extensions
{
    #region General

    /// <summary>
    /// Both members have explicit non-zero values, so default(DrawImageMode), for example an
    /// unassigned field, is 0 and matches neither. IPdfClient's drawing methods name Default
    /// explicitly as their default argument.
    /// </summary>
    public enum DrawImageMode
    {
        Default = 0x261B8A,

        Overlay = 0x22021,
    }

    #endregion General

    #region Pdf

    /// <summary>
    /// The provider type taken by IPdfClient.AddSignatureHsm. Verify takes a buffer with an offset
    /// and count, so a caller can check a slice without copying it out.
    /// </summary>
    public interface ISignatureProvider
    {
        string ContactInformation { get; set; }
        string Location { get; set; }
        string Reason { get; set; }
        string SignerName { get; set; }
        string TimestampUrl { get; set; }
        SignatureHashAlgorithm HashAlgorithm { get; set; }

        System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate();
        byte[] Sign(byte[] data);

        bool IsHardwareBacked { get; }
        Org.BouncyCastle.X509.bch BouncyCastleCertificate { get; }

        string DigestAlgorithm { get; }

        string EncryptionAlgorithm { get; }

        int EstimatedSignatureSize { get; }

        bool Verify(byte[] signature, byte[] data, int offset, int count);
    }
    /// <summary>
    /// Linearize and compress operations come in two forms, one taking an open document handle and
    /// one taking raw bytes. JSON export can go to a returned string, a StringBuilder, a TextWriter
    /// or a file path, with async variants for the string and file cases.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Bindable(false)]
    internal interface IQPdfClient
    {
        bool IsLinearized(string path, string password);
        void SaveAsLinearized(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            string path,
            string password
        );
        void SaveAsLinearized(byte[] data, string path, string password);
        void CompressAndSaveAs(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            string path,
            int? jpegQuality,
            string password
        );
        void CompressAndSaveAs(byte[] data, string path, int? jpegQuality, string password);
        /// <summary>
        /// Takes explicit compression flags instead of a nullable JPEG quality.
        /// </summary>
        void CompressAndSaveAs(
            byte[] data,
            string path,
            EvtaLiaware.Pdfium.QPdf.QPdfCompressionFlags flags,
            string password
        );

        byte[] LinearizeInMemory(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            string password
        );
        byte[] LinearizeInMemory(byte[] data, string password);

        byte[] CompressInMemory(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            string password
        );

        byte[] CompressInMemory(byte[] data, string password);

        void CompleteSavingAsPdfA4(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            string path,
            string password = ""
        );

        void CompleteSavingAsPdfUA2(
            EvtaLiaware.Abstractions.Pdf.IDocumentId document,
            string path,
            string password = ""
        );

        string ToJson(
            byte[] data,
            string password,
            EvtaLiaware.Pdfium.QPdf.QPdfJsonOptions options
        );
        void ToJson(
            byte[] data,
            string password,
            System.Text.StringBuilder output,
            EvtaLiaware.Pdfium.QPdf.QPdfJsonOptions options
        );
        void ToJson(
            byte[] data,
            string password,
            System.IO.TextWriter writer,
            EvtaLiaware.Pdfium.QPdf.QPdfJsonOptions options
        );
        void SaveAsJson(
            byte[] data,
            string password,
            string path,
            EvtaLiaware.Pdfium.QPdf.QPdfJsonOptions options
        );
        System.Threading.Tasks.Task<string> ToJsonAsync(
            byte[] data,
            string password,
            EvtaLiaware.Pdfium.QPdf.QPdfJsonOptions options
        );
        System.Threading.Tasks.Task SaveAsJsonAsync(
            byte[] data,
            string password,
            string path,
            EvtaLiaware.Pdfium.QPdf.QPdfJsonOptions options
        );
    }
    #region PdfApi
    /// <summary>
    /// Four double margins with no units declared.
    /// </summary>
    public interface IMargins
    {
        double MarginTop { get; set; }

        double MarginRight { get; set; }

        double MarginBottom { get; set; }

        double MarginLeft { get; set; }
    }

    /// <summary>
    /// Extends IMargins, so header and footer options also carry margins. This is the options type
    /// that AddTextHeadersAndFooters takes.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Bindable(false)]
    public interface ITextHeaderFooterOptions : IMargins
    {
        int FirstPageNumber { get; set; }

        ITextHeaderFooter Header { get; set; }

        ITextHeaderFooter Footer { get; set; }
    }

    /// <summary>
    /// ICloneable.Clone returns object, so a caller must cast the copy back to ITextHeaderFooter.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Bindable(false)]
    public interface ITextHeaderFooter : ICloneable
    {
        string CenterText { get; set; }

        bool DrawDividerLine { get; set; }

        EvtaLiaware.Drawing.Color DividerLineColor { get; set; }

        double FontSize { get; set; }

        string LeftText { get; set; }

        string RightText { get; set; }

        vjrtzu Font { get; set; }
    }
    #region Milo
    /// <summary>
    /// Sha256 is 0, so it is the default value.
    /// </summary>
    public enum SignatureHashAlgorithm
    {
        Sha256 = 0,

        Sha384 = 1,

        Sha512 = 2,
    }
    /// <summary>
    /// Implicit values run from 0 to 3, so None is the default.
    /// </summary>
    public enum PageRotationStep
    {
        None,

        Rotate90,

        Rotate180,

        Rotate270,
    }
    /// <summary>
    /// Values start at 1, so default(SignaturePermissions) is 0 and names no member.
    /// </summary>
    public enum SignaturePermissions
    {
        NoChangesAllowed = 1,

        FormFillingAllowed = 2,

        FormFillingAndAnnotationsAllowed = 3,
    }
    /// <summary>
    /// Unknown is 0, so an unset status reads as Unknown.
    /// </summary>
    public enum SignatureVerificationStatus
    {
        Unknown = 0,

        Valid = 1,

        Invalid = 2,

        Modified = 3,
    }
    #endregion Milo
    #endregion PdfApi
    #endregion Pdf

    #region QPdf

    #region Milo

    internal enum PdfObjectType
    {
        Null = 0,

        Boolean = 1,

        Integer = 2,

        Real = 3,

        String = 4,

        Name = 5,

        Array = 6,

        Dictionary = 7,

        Stream = 8,
    }
    internal enum QPdfObjectStreamMode
    {
        Disable = 0,

        Preserve = 1,

        Generate = 2,
    }
    internal enum QPdfDecodeLevel
    {
        None = 0,

        Generalized = 1,

        Specialized = 2,

        All = 3,
    }
    internal enum QPdfStreamDataMode
    {
        Uncompress = 0,

        Preserve = 1,

        Compress = 2,
    }
    /// <summary>
    /// Plain int constants rather than an enum, so results are compared as ints.
    /// </summary>
    internal static class QPdfResultCodes
    {
        internal const int Success = 0;
        internal const int Warnings = 1;
        internal const int Errors = 2;
    }
    /// <summary>
    /// With no StructLayout attribute, the struct uses C#'s default sequential layout in the
    /// declared field order. Data is a native-sized nint, while Count and Length are 32-bit ints.
    /// </summary>
    internal struct NativeBuffer
    {
        internal uint Kind;
        internal int Count;
        internal nint Data;
        internal int Length;
    }
    /// <summary>
    /// Underlay is 0 and so is the default value. IPdfClient.AddLayersFromAnotherPdf takes this
    /// type.
    /// </summary>
    public enum LayerPlacement : int
    {
        Underlay = 0x0,
        Overlay = 0x1
    }
    /// <summary>
    /// Decode takes vjrtyp parameters with the input bytes and returns a byte array.
    /// </summary>
    internal interface IStreamDecoder
    {
        byte[] Decode(vjrtyp parameters, byte[] data);
        int GetVersion();
    }
    #endregion Milo

    #endregion

    #region Native
    /// <summary>
    /// Both values are const, so the compiler copies them into every assembly that reads them.
    /// Changing them requires rebuilding those callers.
    /// </summary>
    internal static class NativePackageInfo
    {
        public const string PackageName = "EvtaLiaware.Native.PdfModel";
        public const string PackageVersion = "2026.10.1";
    }
    #endregion Native
}
