using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Drawing;
using EvtaLiaware.Drawing.Extensions;
using EvtaLiaware.Pdfium;

// ReSharper disable InconsistentNaming

#pragma warning disable 1591
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CA1031

namespace Iron.Ocr.Extensions
{

    public class PdfFontObject : IDocumentFontObject
    {
        /// <summary>
        ///     Injected
        /// </summary>
        private readonly xjirqy pdfClient;

        /// <summary>
        ///     Pdf document Identifier
        /// </summary>
        private IPdfDocumentId pdfDocumentId;

        /// <summary>
        ///     Font Object Identifier
        /// </summary>
        private uint objNum;

        /// <summary>
        ///     Raw FontData as bytes
        /// </summary>
        private byte[] fontData;

        /// <summary>
        ///     IsEmbedded
        /// </summary>
        private bool isEmbedded;

        /// <summary>
        ///     Name of th Font
        /// </summary>
        private string name;

        /// <summary>
        ///     Font's Style
        /// </summary>
        private xjirsl style;

        /// <summary>
        ///     Page Index
        /// </summary>
        private uint pageNumber;

        /// <summary>
        /// Separate from PageNumber; only this one can be set from outside after construction.
        /// </summary>
        private uint pageIndex;

        /// <summary>
        ///     Converts a <see cref="PdfFontObject" /> into a <see cref="FontTypes" /> value.
        /// </summary>
        /// <param name="src">Font object</param>
        /// <returns>The <see cref="FontTypes" /> value named by the font object.</returns>
        public static implicit operator FontTypes(PdfFontObject src)
        {
            // A font object without a name cannot map to a font type, so the conversion fails
            // loudly instead of returning a default.
            if (src.Name == null)
                throw new InvalidOperationException($"{nameof(PdfFontObject)} has no Name specified, can not convert it to a {nameof(FontTypes)}");
            return FontTypes.FromString(src.Name);
        }

        /// <summary>
        ///     Converts a <see cref="FontTypes" /> value into a <see cref="PdfFontObject" />.
        /// </summary>
        /// <param name="src">A <see cref="FontTypes" /> to convert.</param>
        /// <returns>A <see cref="PdfFontObject" /> object.</returns>
        public static implicit operator PdfFontObject(FontTypes src)
        {
            return new PdfFontObject(src);
        }

        /// <summary>
        ///     The unique pdf document identifier
        /// </summary>
        public IPdfDocumentId PdfDocumentId { get => pdfDocumentId; set => pdfDocumentId = value; }

        /// <summary>
        ///     The unique objectnumber of this Font Object
        /// </summary>
        public uint ObjNum { get => objNum; set => objNum = value; }

        /// <summary>
        ///     FontData as a byte[]
        /// </summary>
        public byte[] FontData { get => fontData; set => fontData = value; }

        /// <summary>
        ///     IsEmbedded, that a Font Object is embedded into the pdf document.  When a document does not embed a font, the text
        ///     may be rendered in a fallback font.
        /// </summary>
        public bool IsEmbedded { get => isEmbedded; private set => isEmbedded = value; }

        /// <summary>
        ///     The name of the Font
        /// </summary>
        public string Name { get => name; private set => name = value; }

        /// <summary>
        ///     Font's style as flags
        /// </summary>
        public xjirsl Style { get => style; private set => style = value; }

        /// <summary>
        ///     Number of page the font object is on
        /// </summary>
        public uint PageNumber { get => pageNumber; private set => pageNumber = value; }

        /// <summary>
        ///     A Zero based index of the Pdf Page a font is used on.
        /// </summary>
        public uint PageIndex { get => pageIndex; set => pageIndex = value; }

        /// <summary>
        ///     All Font Objects including embedded and un-embedded font can be read from a Pdf Document.
        /// </summary>
        /// <param name="client">PDF engine</param>
        /// <param name="documentId">The documentId that font object is associated with</param>
        /// <param name="fontPointer">Pointer to a marshaled font structure</param>
        internal PdfFontObject(xjirqy client, IPdfDocumentId documentId, IntPtr fontPointer)
        {
            pdfClient = client;
            PdfDocumentId = documentId;
            // Copies the native struct into managed memory; the name pointer inside it is read as
            // a string in the next lines, so the native memory must still be valid here.
            var localfpdfFontt = Marshal.PtrToStructure<FpdfFontT>(fontPointer);
            ObjNum = localfpdfFontt.ObjNum;
            // The native side sends 0 or non-zero as an int; any non-zero value counts as
            // embedded.
            IsEmbedded = Convert.ToBoolean(localfpdfFontt.IsEmbedded);
            Name = StringMarshaler.PointerToString(localfpdfFontt.Name);
            Style = (xjirsl)localfpdfFontt.Style;
            PageNumber = localfpdfFontt.PageNumber;
        }

        /// <inheritdoc cref="PdfFontObject(xjirqy,EvtaLiaware.IPdfDocumentId,System.IntPtr)" />
        internal PdfFontObject(xjirqy client, IPdfDocumentId documentId, ref FpdfFontT font)
        {
            pdfClient = client;
            PdfDocumentId = documentId;
            ObjNum = font.ObjNum;
            IsEmbedded = Convert.ToBoolean(font.IsEmbedded);
            Name = StringMarshaler.PointerToString(font.Name);
            Style = (xjirsl)font.Style;
            PageNumber = font.PageNumber;
        }

        /// <inheritdoc cref="PdfFontObject(xjirqy,EvtaLiaware.IPdfDocumentId,System.IntPtr)" />
        public PdfFontObject(xjirqy client, IPdfDocumentId documentId, uint objNum, bool isEmbedded, string name,
            xjirsl style, uint pageNumber = 0)
        {
            pdfClient = client;
            PdfDocumentId = documentId;
            ObjNum = objNum;
            IsEmbedded = isEmbedded;
            Name = name;
            Style = style;
            PageNumber = pageNumber;
        }

        /// <summary>
        ///     Creates a font.
        /// </summary>
        /// <param name="fontName">
        ///     The font name, normalized to proper case.
        /// </param>
        public PdfFontObject(string fontName)
        {
            // The name is normalized first; an unknown name yields null and is rejected, so Name
            // is never null after this constructor.
            var normalizedFontName = xjirqv.ghrwyx(fontName);
            if (normalizedFontName == null) throw new ArgumentException(nameof(fontName));
            // No engine client or document id is set, so Embed, UnEmbed and Replace cannot work
            // until the object is bound to a document.
            Name = normalizedFontName;
        }

        /// <summary>
        ///     Creates a font.
        /// </summary>
        /// <param name="fontStyle">Font style</param>
        public PdfFontObject(xjirsk fontStyle) : this(xjirqv.ghrwyy(fontStyle)) { }

        public PdfFontObject(FontTypes fontType) : this(fontType.Name) { }


        /// <summary>
        ///     Embeds the font object into the pdf document.  When a document does not embed a font, the text may be
        ///     rendered in a fallback font.
        /// </summary>
        /// <param name="fontBytes">The custom .ttf to embed, if not set existing FontData is embedded</param>
        public void Embed(byte[] fontBytes = null)
        {
            // Checked before touching the engine, since embedding needs a live document.
            if (PdfDocumentId == null || !PdfDocumentId.IsValid)
                throw new Exception("PdfDocumentId must point to a valid pdf document");

            // Passing bytes replaces any stored FontData; passing null reuses what is already
            // held.
            if (fontBytes != null)
                FontData = fontBytes;

            // Both null and an empty array are refused, because the engine needs actual font
            // bytes.
            if (FontData == null || FontData.Length < 1)
                throw new Exception("FontData must have a valid set of bytes for the type of font");

            // IsEmbedded only becomes true when the engine reports success; on failure it keeps
            // its old value and nothing is thrown.
            if (pdfClient.EmbedFont(PdfDocumentId, ObjNum, FontData, Style))
                IsEmbedded = true;
        }

        /// <summary>
        ///     Removes the embedded font data of this font object from the pdf document.
        /// </summary>
        public void UnEmbed()
        {
            if (PdfDocumentId == null || !PdfDocumentId.IsValid)
                throw new Exception("PdfDocumentId must point to a valid pdf document");
            pdfClient.UnEmbedFont(PdfDocumentId, this);
            // The flag is cleared after the engine call whatever that call returned.
            IsEmbedded = false;
        }

        /// <summary>
        ///     Replaces a font used in a PDF with the named font.
        ///     Creates and embeds the new font in the document. Old font object is no longer referenced.
        /// </summary>
        /// <param name="fontName">
        ///     The name of the new font.
        /// </param>
        /// <returns>This font object</returns>
        public PdfFontObject Replace(string fontName)
        {
            var normalizedFontName = xjirqv.ghrwyx(fontName);
            if (normalizedFontName == null) throw new ArgumentException(nameof(fontName));
            // The engine gives back a new object number; ObjNum must be updated or later calls
            // would target the old, no longer referenced font.
            ObjNum = pdfClient.ReplaceFont(PdfDocumentId, ObjNum, normalizedFontName);
            Name = normalizedFontName;
            return this;
        }

        /// <inheritdoc cref="Replace(string)" />
        public PdfFontObject Replace(byte[] fontBytes)
        {
            // A font replaced from raw bytes is always registered with the Serif style, whatever
            // Style held before; Name is left unchanged.
            ObjNum = pdfClient.ReplaceFont(PdfDocumentId, ObjNum, fontBytes, xjirsl.Serif);
            FontData = fontBytes;
            return this;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return
                $"FontObject {nameof(ObjNum)}: {ObjNum}, {nameof(IsEmbedded)}: {IsEmbedded}, {nameof(Name)}: {Name}, {nameof(Style)}: {Style}, {nameof(PageNumber)}: {PageNumber}";
        }

        /// <summary>
        ///     Creates a <see cref="FpdfFontT" /> marshaling struct for use to interop with lower level C library called
        ///     Pdfium
        /// </summary>
        /// <returns>A structure for passing back and forth from the different code bases</returns>
        internal FpdfFontT ToFontStruct()
        {
            return new FpdfFontT(this);
        }

        /// <summary>
        ///     Converts a <see cref="PdfFontObject" /> object into a <see cref="MarshaledFont" />
        /// </summary>
        /// <param name="font">The <see cref="PdfFontObject" /> object</param>
        /// <returns><see cref="MarshaledFont" /></returns>
        internal static MarshaledFont MarshalFont(PdfFontObject font)
        {
            // The block is sized for one FpdfFontT; ownership passes to the returned
            // MarshaledFont, whose Dispose frees it.
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<FpdfFontT>());
            // Building the struct allocates native memory for the name, which is freed together
            // with the block on dispose.
            var fpdfFontt = font.ToFontStruct();
            try
            {
                // false means no old contents are freed first, which matters because the block is
                // freshly allocated and holds garbage.
                Marshal.StructureToPtr(fpdfFontt, ptr, false);
            }
            catch (Exception exception)
            {
                // A marshalling failure is only logged, and the handle is still returned with
                // whatever the block holds.
                Logger.Log($"Error encountered in Font Marshalling {exception}", ConsoleColor.Blue);
            }

            return new MarshaledFont(ptr);
        }

        /// <summary>
        ///     Font structure shared with the native PDF engine
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        [Browsable(false)]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal struct FpdfFontT
        {
            public uint ObjNum;

            /// <summary>
            /// An int rather than bool so the field size matches the native side; 0 means not
            /// embedded.
            /// </summary>
            public int IsEmbedded;

            /// <summary>
            /// Native memory for the name string; it is owned by whoever frees the struct and is
            /// not released by the struct itself.
            /// </summary>
            public IntPtr Name;

            public int Style;

            public uint PageNumber;

            public FpdfFontT()
            {
                ObjNum = 0;
                IsEmbedded = 0;
                Name = IntPtr.Zero;
                Style = 0;
                PageNumber = 0;
            }

            public FpdfFontT(uint objNum, bool isEmbedded, string name, xjirsl style, uint pageNumber)
            {
                ObjNum = objNum;
                IsEmbedded = Convert.ToInt32(isEmbedded);
                // Allocates a native copy of the name; MarshaledFont.Dispose frees it through the
                // Name pointer.
                Name = StringMarshaler.StringToPointer(name);
                Style = (int)style;
                PageNumber = pageNumber;
            }

            public FpdfFontT(PdfFontObject font) : this(font.ObjNum, font.IsEmbedded, font.Name,
                font.Style, font.PageNumber)
            {
            }
        }

        /// <summary>
        ///     Represents a Marshaled  <see cref="FpdfFontT" />
        /// </summary>
        internal class MarshaledFont : IDisposable
        {
            public IntPtr Handle { get; internal set; } = IntPtr.Zero;

            public MarshaledFont(IntPtr handle)
            {
                Handle = handle;
            }

            ~MarshaledFont()
            {
                Dispose();
                GC.SuppressFinalize(this);
            }

            /// <summary>
            ///     Frees the marshaled font and its name.
            /// </summary>
            public void Dispose()
            {
                // Zeroing Handle after freeing makes a second Dispose, including one from the
                // finalizer, do nothing, so the memory is never freed twice.
                if (Handle != IntPtr.Zero)
                {
                    // The name pointer is read back out of the struct and freed first, because
                    // freeing the block first would lose that pointer.
                    Marshal.FreeHGlobal(
                        ((FpdfFontT)Marshal.PtrToStructure(Handle, typeof(FpdfFontT))).Name);
                    Marshal.FreeHGlobal(Handle);
                    Handle = IntPtr.Zero;
                }
            }
        }
    }
}
