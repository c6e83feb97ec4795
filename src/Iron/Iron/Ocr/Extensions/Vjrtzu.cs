using EvtaLiaware.Abstractions.Pdf;
using System;
using System.ComponentModel;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    using System.Runtime.InteropServices;
    using EvtaLiaware.Abstractions;
    using EvtaLiaware.Drawing;

    /// <summary>
    /// Font object that is either created by name for later use or filled from a native font
    /// record; embed, remove and replace act on the parent document through the library instance.
    /// </summary>
    public class vjrtzu : IDocumentFontObject, IFont, IDocumentObject, IPdfDocumentObject
    {
        private readonly vjrtxf m_library;
        private IDocumentId m_documentId;
        private uint m_objNum;
        private byte[] m_fontData = null;
        /// <summary>
        /// Font size keeps this default until set; it is not read from the native record nor
        /// written back to it.
        /// </summary>
        private float m_fontSize = (float)vjruap.xybvfk(22);
        private bool m_isEmbedded;
        private bool m_isCidFont;
        private string m_name;
        private vjrtzt m_flags;
        private uint m_remainingBytes;
        private uint m_pageIndex;

        /// <summary>
        /// Converts FPDFFont to EvtaLiaware.Drawing.FontTypes.
        /// </summary>
        /// <param name="src">The font from the PDF document.</param>
        /// <returns>An EvtaLiaware.Drawing.FontTypes font.</returns>
        public static implicit operator FontTypes(vjrtzu src)
        {
            // Throws rather than passing a null name to FontTypes.FromString; fonts read from
            // native data can have a null name.
            if (src.Name == null) throw new InvalidOperationException(vjruao.xybvff(76629));
            return FontTypes.FromString(src.Name);
        }

        public static bool fchurz(string name)
        {
            // Tests whether the name is a key in the font lookup; this does not normalise the name
            // the way the name constructor does.
            return vjrtxb.mwwepc.ContainsKey(name);
        }

        public static implicit operator vjrtzu(FontTypes src)
        {
            return new vjrtzu(src);
        }

        #region Fields
        public IDocumentId DocumentId
        {
            get
            {
                return this.m_documentId;
            }
            set
            {
                this.m_documentId = value;
            }
        }

        public uint ObjNum
        {
            get
            {
                return this.m_objNum;
            }
            set
            {
                this.m_objNum = value;
            }
        }

        public byte[] FontData
        {
            get
            {
                return this.m_fontData;
            }
            set
            {
                this.m_fontData = value;
            }
        }

        public float FontSize
        {
            get
            {
                return this.m_fontSize;
            }
            set
            {
                this.m_fontSize = value;
            }
        }

        public bool IsEmbedded
        {
            get
            {
                return this.m_isEmbedded;
            }
            private set
            {
                this.m_isEmbedded = value;
            }
        }

        public bool xrmfmn
        {
            get
            {
                return this.m_isCidFont;
            }
            private set
            {
                this.m_isCidFont = value;
            }
        }

        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        public vjrtzt xrmfmo
        {
            get
            {
                return this.m_flags;
            }
            private set
            {
                this.m_flags = value;
            }
        }

        public uint xrmfmp
        {
            get
            {
                return this.m_remainingBytes;
            }
            private set
            {
                this.m_remainingBytes = value;
            }
        }

        public uint PageIndex
        {
            get
            {
                return this.m_pageIndex;
            }
            set
            {
                this.m_pageIndex = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new Font for use with PDFs.
        /// </summary>
        /// <param name="name">The name of the font.</param>
        public vjrtzu(string name)
        {
            // The name is resolved to a known font name first; a name the lookup cannot resolve
            // yields null and the constructor throws.
            var correctFont = vjrtxb.xtrqjv(name);
            if (correctFont == null)
            {
                throw new ArgumentException(vjruao.xybvff(76645));
            }
            else
            {
                this.Name = correctFont;
            }
        }

        /// <summary>
        /// Creates a new Font for use with PDFs.
        /// </summary>
        /// <param name="fontStandard">The standard font.</param>

        public vjrtzu(vjrtzs fontStandard) : this(vjrtxb.xtrqjw(fontStandard))
        {

        }

        /// <summary>
        /// Creates a new Font for use with PDFs.
        /// </summary>
        /// <param name="fontType">The font type.</param>
        public vjrtzu(FontTypes fontType) : this(fontType.Name)
        {
        }
        #endregion

        /// <summary>
        /// Creates a new FPDF_FONT object from an existing FPDF_FONT handle.
        /// </summary>
        /// <param name="instance">The PdfiumLibrary instance.</param>
        /// <param name="documentId">The parent document.</param>
        /// <param name="buffer">Pointer to an FPDF_FONT structure.</param>
        internal vjrtzu(vjrtxf instance, IDocumentId documentId, IntPtr buffer)
        {
            this.m_library = instance;
            this.DocumentId = documentId;

            // Copies the native record into a managed struct; the buffer stays owned by the caller
            // and is not freed here.
            var _font = Marshal.PtrToStructure<cavion>(buffer);

            ObjNum = _font.cdblhk;
            IsEmbedded = Convert.ToBoolean(_font.cdblhl);
            xrmfmn = Convert.ToBoolean(_font.cdblhm);
            // The name is copied into a managed string, so later changes to native memory do not
            // affect Name.
            Name = StringMarshaler.PointerToString(_font.cdblhn);
            xrmfmo = (vjrtzt)_font.cdblho;
            // Carries the native field through unchanged so fchuse can write the same value back.
            xrmfmp = _font.cdblhp;
        }

        /// <summary>
        /// Creates a new FPDF_FONT object from an existing FPDF_FONT handle.
        /// </summary>
        /// <param name="instance">The PdfiumLibrary instance.</param>
        /// <param name="documentId">The parent document.</param>
        /// <param name="_font">FPDF_FONT object.</param>
        internal vjrtzu(vjrtxf instance, IDocumentId documentId, ref cavion _font)
        {
            this.m_library = instance;
            this.DocumentId = documentId;

            ObjNum = _font.cdblhk;
            IsEmbedded = Convert.ToBoolean(_font.cdblhl);
            xrmfmn = Convert.ToBoolean(_font.cdblhm);
            Name = StringMarshaler.PointerToString(_font.cdblhn);
            xrmfmo = (vjrtzt)_font.cdblho;
            xrmfmp = _font.cdblhp;
        }

        /// <summary>
        /// Creates a new FPDF_FONT object.
        /// </summary>
        /// <param name="instance">The PdfiumLibrary instance.</param>
        /// <param name="documentId">The parent document.</param>
        /// <param name="handle">Pointer to a font.</param>
        /// <param name="isEmbedded">Indicates whether the font is embedded.</param>
        /// <param name="isCIDFont">Indicates whether the font is a CID font.</param>
        /// <param name="name">Postscript name of the font.</param>
        /// <param name="flags">Font flags.</param>
        /// <param name="remainingBytes">Additional data (e.g. Bold)</param>
        public vjrtzu(vjrtxf instance, IDocumentId documentId, uint handle, bool isEmbedded, bool isCIDFont, string name, vjrtzt flags, uint remainingBytes = 0)
        {
            this.m_library = instance;
            this.DocumentId = documentId;
            ObjNum = handle;
            IsEmbedded = isEmbedded;
            xrmfmn = isCIDFont;
            Name = name;
            xrmfmo = flags;
            xrmfmp = remainingBytes;
        }

        /// <summary>
        /// Embeds a font or subset to the PDF document.
        /// </summary>
        /// <param name="fontData">Font binary data. Default is null.</param>
        public void fchusa(byte[] fontData = null)
        {
            // Embedding needs a live parent document; this check runs before any font data is
            // touched.
            if (DocumentId == null || !DocumentId.IsValid)
            {
                throw new Exception(vjruao.xybvff(76787));
            }

            // A null argument keeps previously stored FontData, so a second call can reuse earlier
            // bytes.
            if (fontData != null)
            {
                FontData = fontData;
            }

            // Throws if there is still no data or it is shorter than the minimum, before any
            // native call is made.
            if (FontData == null || FontData.Length < vjruap.xybvfi(1))
            {
                throw new Exception(vjruao.xybvff(75779));
            }

            var fontObjectHandle = m_library.EmbedFont(DocumentId, ObjNum, FontData, xrmfmo);

            // IsEmbedded changes only when the library reports success; on failure it keeps its
            // old value without an exception.
            if (fontObjectHandle)
            {
                IsEmbedded = true;
            }
        }

        /// <summary>
        /// Removes an embedded font or subset from the PDF document.
        /// </summary>
        public void fchusb()
        {
            if (DocumentId == null || !DocumentId.IsValid)
            {
                throw new Exception(vjruao.xybvff(75859));
            }

            // IsEmbedded is cleared after this call whatever the library did, since no result is
            // checked.
            m_library.UnEmbedFont(DocumentId, this);

            IsEmbedded = false;
        }

        /// <summary>
        /// Replaces the font with another one. This changes the Name and the ObjNum properties.
        /// </summary>
        /// <param name="fontName">Standard font name or system font name.</param>
        public vjrtzu fchusc(string fontName)
        {
            // As in the constructor, an unresolved name is rejected before ReplaceFont is called.
            var correctFont = vjrtxb.xtrqjv(fontName);
            if (correctFont == null)
            {
                throw new ArgumentException(vjruao.xybvff(76645));
            }
            // ObjNum is replaced by the number the library returns, so earlier references to the
            // old number no longer match this font.
            ObjNum = m_library.ReplaceFont(DocumentId, ObjNum, correctFont);
            Name = correctFont;
            return this;
        }

        /// <summary>
        /// Replaces the font with another one. This changes the FontData and the ObjNum properties.
        /// </summary>
        /// <param name="fontData">TrueType or OpenType font file that is a system font or was embedded previously.</param>
        public vjrtzu fchusd(byte[] fontData)
        {
            // Uses a fixed flags value instead of the current xrmfmo, and xrmfmo itself is not
            // updated.
            ObjNum = m_library.ReplaceFont(DocumentId, ObjNum, fontData, (vjrtzt)vjruap.xybvfi(14));
            FontData = fontData;
            return this;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return string.Format(vjruao.xybvff(75875), ObjNum, IsEmbedded, xrmfmn, Name, xrmfmo, xrmfmp);
        }

        /// <summary>
        /// Get a cavion structure from a FontObject.
        /// </summary>
        internal cavion fchuse()
        {
            return new cavion(this);
        }

        /// <summary>
        /// Get a IntPtr to a unmanaged cavion struct from a PdfiumFont.
        /// </summary>
        /// <param name="_font">PdfiumFont to convert.</param>
        /// <returns>A wrapper holding the pointer to the unmanaged structure.</returns>
        internal static cavioo fchusf(vjrtzu _font)
        {
            // The struct is allocated in unmanaged memory and freed only by the returned cavioo's
            // Dispose or finalizer.
            IntPtr _ptr = Marshal.AllocHGlobal(Marshal.SizeOf<cavion>());

            // Building the struct allocates an unmanaged copy of Name, which Dispose frees through
            // the pointer stored in the struct.
            var font = _font.fchuse();

            try
            {
                // fDeleteOld is false because the freshly allocated memory holds no earlier
                // structure to release.
                Marshal.StructureToPtr(font, _ptr, vjruap.xybvfi(0) != 0);
            }
            catch (Exception ex)
            {
                // A marshaling failure is only logged; a wrapper around the unfilled buffer is
                // still returned, and its Dispose then reads that buffer.
                EvtaLiaware.Logger.Log(string.Format(vjruao.xybvff(75971), ex), (ConsoleColor)vjruap.xybvfi(12));
            }

            return new cavioo(_ptr);
        }

        /// <summary>
        /// Wrapper for a FPDF_FONT struct.
        /// </summary>
        [Browsable(false), Bindable(false), EditorBrowsable(EditorBrowsableState.Never)]
        internal struct cavion
        {
            public uint cdblhk;
            public int cdblhl;
            public int cdblhm;
            public IntPtr cdblhn;
            public int cdblho;
            public uint cdblhp;

            public cavion()
            {
                this.cdblhk = (uint)vjruap.xybvfi(0);
                this.cdblhl = vjruap.xybvfi(0);
                this.cdblhm = vjruap.xybvfi(0);
                this.cdblhn = IntPtr.Zero;
                this.cdblho = vjruap.xybvfi(0);
                this.cdblhp = (uint)vjruap.xybvfi(0);
            }

            public cavion(uint objNum, bool isEmbedded, bool isCid, string name, vjrtzt flags, uint remaining)
            {
                this.cdblhk = objNum;
                // Booleans are stored as 0 or 1 ints for the native side; any true maps to 1.
                this.cdblhl = (isEmbedded ? 1 : 0) > vjruap.xybvfi(0) ? 1 : vjruap.xybvfi(0);
                this.cdblhm = (isCid ? 1 : 0) > vjruap.xybvfi(0) ? 1 : vjruap.xybvfi(0);
                // Allocates unmanaged memory for the name; whoever holds this struct must free it,
                // as cavioo.Dispose does.
                this.cdblhn = StringMarshaler.StringToPointer(name);
                this.cdblho = (int)flags;
                this.cdblhp = remaining;
            }

            public cavion(vjrtzu _font)
            {
                this.cdblhk = _font.ObjNum;
                this.cdblhl = (_font.IsEmbedded ? 1 : 0) > vjruap.xybvfi(0) ? 1 : vjruap.xybvfi(0);
                this.cdblhm = (_font.xrmfmn ? 1 : 0) > vjruap.xybvfi(0) ? 1 : vjruap.xybvfi(0);
                this.cdblhn = StringMarshaler.StringToPointer(_font.Name);
                this.cdblho = (int)_font.xrmfmo;
                this.cdblhp = _font.xrmfmp;
            }
        }

        /// <summary>
        /// Internal pointer wrapper.
        /// </summary>
        internal class cavioo : IDisposable
        {
            /// <summary>
            /// The unmarshalled FPDF_FONT handle.
            /// </summary>
            public IntPtr pbmjdc
            {
                get { return this.m_handle; }
                internal set { this.m_handle = value; }
            }

            private IntPtr m_handle = IntPtr.Zero;

            /// <summary>
            /// Creates a new cavioo instance.
            /// </summary>
            /// <param name="handle">Pointer to an unmanaged object.</param>
            public cavioo(IntPtr handle)
            {
                this.pbmjdc = handle;
            }


            ~cavioo()
            {
                Dispose();
                GC.SuppressFinalize(this);
            }


            public void Dispose()
            {
                if (this.pbmjdc != IntPtr.Zero)
                {
                    // The name pointer lives inside the struct, so it is read back and freed
                    // before the block that holds it.
                    var _font = (cavion)Marshal.PtrToStructure(this.pbmjdc, typeof(cavion));
                    Marshal.FreeHGlobal(_font.cdblhn);
                    Marshal.FreeHGlobal(this.pbmjdc);
                    this.pbmjdc = IntPtr.Zero;
                }
            }
        }
    }
}
