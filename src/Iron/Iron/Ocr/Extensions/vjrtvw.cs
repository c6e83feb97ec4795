/*
 * Mirrors a PDF text object between managed properties and a native struct. The object is filled
 * either from another text object or by reading a struct at a native pointer. GetPointer writes
 * the current properties into unmanaged memory, allocating a buffer unless the caller passes one.
 * It remembers the written struct and buffer so that the next GetPointer, DeletePointer or Dispose
 * can free the previous string and buffer. The font is marshaled through a wrapper that is created
 * once and kept until DeletePointer or Dispose releases it.
 */
using EvtaLiaware;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Pdfium;
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions
{
    internal class vjrtvw : vjrtwd, vjrtve, EvtaLiaware.Abstractions.Pdf.IDocumentTextObject, EvtaLiaware.ITransformable, EvtaLiaware.Pdfium.IMarshalableStruct, IDisposable
    {
        /// <summary>
        /// Set when GetPointer was given a target buffer; such a buffer belongs to the caller and
        /// is never freed here, only the string it points to.
        /// </summary>
        private bool isExternalBuffer;

        /// <summary>
        /// Copy of the last struct written by GetPointer, kept so the freeing code can reach its
        /// string pointer and check its ixabgk marker.
        /// </summary>
        private vjrtvv marshaledStruct;

        /// <summary>
        /// Created lazily by GetPointer and reused by later calls, so the font is marshaled once
        /// per instance until DeletePointer clears it.
        /// </summary>
        private vjrtxp marshaledFont;

        private bool disposed;

        /// <summary>
        /// Address of the struct written by the last GetPointer, or zero when nothing is held.
        /// </summary>
        private nint nativePointer = IntPtr.Zero;

        /// <summary>
        /// Calls GetPointer with no target, so each conversion frees the previous allocation and
        /// returns a new buffer that this object still owns.
        /// </summary>
        public static implicit operator nint(vjrtvw settings)
        {
            return settings.GetPointer();
        }

        public vjrtxf xmudbf { get; set; }
        public IDocumentId DocumentId { get; set; }

        public uint ObjNum { get; set; }

        public uint PageIndex { get; set; }

        public RectangleF BoundingBox { get; set; } = RectangleF.Empty;

        public PointF Scale { get; set; } = PointF.Empty;

        public PointF Translate { get; set; } = PointF.Empty;

        public double Rotation { get; set; }

        public double? edtjdj { get; set; }
        public double? edtjdk { get; set; }

        public MatrixStruct Matrix { get; set; } = new MatrixStruct();

        public Color FillColor { get; set; } = Color.Black;

        public Color StrokeColor { get; set; } = Color.Black;

        public float FontSize { get; set; } = vjruap.xybvfk(22);

        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }

        public IDocumentFontObject Font { get; set; } = new vjrtvy();

        public TextRenderModes RenderMode { get; set; } = unchecked((TextRenderModes)(-1));

        public string Contents { get; set; } = "";

        public int ContentStart { get; set; }

        public RelativeZOrder ZOrder { get; set; } = (RelativeZOrder)vjruap.xybvfi(1);

        public long ZPosition { get; set; }

        public int wlovpy { get; set; } = -1;

        /// <summary>
        /// Copies only the interface-level fields; IsBold, IsItalic, ZOrder, ZPosition, xmudbf and
        /// wlovpy keep their defaults. edtjdj and edtjdk stay null unless the source is a vjrtwe,
        /// which decides the branch GetPointer takes.
        /// </summary>
        internal vjrtvw(IDocumentTextObject source)
        {
            DocumentId = source.DocumentId;
            ObjNum = source.ObjNum;
            ContentStart = source.ContentStart;
            Contents = source.Contents;
            FillColor = source.FillColor;
            StrokeColor = source.StrokeColor;
            RenderMode = source.RenderMode;
            FontSize = source.FontSize;
            Font = source.Font;
            PageIndex = source.PageIndex;
            Scale = source.Scale;
            Translate = source.Translate;
            Rotation = source.Rotation;
            BoundingBox = source.BoundingBox;
            Matrix = source.Matrix;
            if (source is vjrtwe textObject)
            {
                edtjdj = textObject.jigaae;
                edtjdk = textObject.jigaaf;
            }
        }

        internal vjrtvw()
        {
        }

        /// <summary>
        /// Rebuilds the object from a native struct using the same field mapping that GetPointer
        /// writes, so a struct round-trips field for field, except Rotation, which is set from a
        /// helper value.
        /// </summary>
        internal vjrtvw(IDocumentId documentId, nint pointer)
        {
            vjrtvv objectStruct8h = Marshal.PtrToStructure<vjrtvv>(pointer);
            PageIndex = objectStruct8h.ixabfc;
            ContentStart = objectStruct8h.ixabfe;
            Contents = StringMarshaler.PointerToString(objectStruct8h.ixabfg);
            // Color.FromArgb takes alpha first, so ixabgc is alpha and ixabfz, ixabga and ixabgb
            // are red, green and blue, matching GetPointer.
            FillColor = Color.FromArgb((int)objectStruct8h.ixabgc, (int)objectStruct8h.ixabfz, (int)objectStruct8h.ixabga, (int)objectStruct8h.ixabgb);
            StrokeColor = Color.FromArgb((int)objectStruct8h.ixabgg, (int)objectStruct8h.ixabgd, (int)objectStruct8h.ixabge, (int)objectStruct8h.ixabgf);
            FontSize = objectStruct8h.ixabgi;
            ObjNum = objectStruct8h.ixabfd;
            DocumentId = documentId;
            Scale = new PointF((float)objectStruct8h.ixabfl, (float)objectStruct8h.ixabfm);
            Translate = new PointF((float)objectStruct8h.ixabfn, (float)objectStruct8h.ixabfo);
            Rotation = vjruap.xybvfl(1);
            // Width is right minus left, so left 10 and right 50 give 40. Height is a helper
            // factor times top minus bottom, and y is taken from the top edge.
            BoundingBox = new RectangleF((float)objectStruct8h.ixabfh, (float)objectStruct8h.ixabfj, (float)objectStruct8h.ixabfi - (float)objectStruct8h.ixabfh, vjruap.xybvfk(21) * ((float)objectStruct8h.ixabfj - (float)objectStruct8h.ixabfk));
            Matrix = new MatrixStruct
            {
                A = objectStruct8h.ixabft,
                B = objectStruct8h.ixabfu,
                C = objectStruct8h.ixabfv,
                D = objectStruct8h.ixabfw,
                E = objectStruct8h.ixabfx,
                F = objectStruct8h.ixabfy
            };
            Font = new vjrtxp(documentId, objectStruct8h.ixabgj, vjruap.xybvfi(1) != 0);
            wlovpy = objectStruct8h.ixabgl;
            // A zero ixabgk makes the constructor release the native struct through
            // PdfiumInterop.FreeStruct after reading it. DeletePointer frees managed allocations
            // only when that field is non-zero.
            if (objectStruct8h.ixabgk == 0)
                PdfiumInterop.FreeStruct(out pointer, vjruap.xybvfi(6));
        }

        /// <summary>
        /// The font wrapper is released only on the explicit Dispose path, because a finalizer must
        /// not touch other managed objects. DeletePointer runs on both paths, so unmanaged memory
        /// is freed even from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing && marshaledFont != null)
            {
                marshaledFont.umbcjl();
                marshaledFont?.Dispose();
                marshaledFont = null;
            }
            DeletePointer();
            disposed = vjruap.xybvfi(1) != 0;
        }

        /// <summary>
        /// Suppresses finalization because the unmanaged buffer has already been freed.
        /// </summary>
        public void Dispose()
        {
            Dispose(vjruap.xybvfi(1) != 0);
            GC.SuppressFinalize(this);
        }

        ~vjrtvw()
        {
            Dispose(vjruap.xybvfi(0) != 0);
        }

        /// <summary>
        /// Frees the font wrapper and, for a struct marked non-zero in ixabgk, its string and
        /// (unless caller-owned) its buffer. The pointer is zeroed afterwards, so repeated calls do
        /// nothing more. A later GetPointer builds a new font wrapper.
        /// </summary>
        public void DeletePointer()
        {
            if (marshaledFont != null)
            {
                marshaledFont.umbcjl();
                marshaledFont?.Dispose();
                marshaledFont = null;
            }
            if (nativePointer != IntPtr.Zero && marshaledStruct.ixabgk != 0)
            {
                if (marshaledStruct.ixabfg != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(marshaledStruct.ixabfg);
                    marshaledStruct.ixabfg = IntPtr.Zero;
                }
                if (!isExternalBuffer)
                {
                    Marshal.FreeHGlobal(nativePointer);
                }
            }
            nativePointer = IntPtr.Zero;
            isExternalBuffer = vjruap.xybvfi(0) != 0;
        }

        /// <summary>
        /// Returns the same value for every instance whatever its state, so hash-based collections
        /// treat all instances as one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return vjruap.xybvfi(1);
        }

        public nint GetPointer(nint? target = default(IntPtr?))
        {
            vjrtvv objectStruct8h = default;
            // Releases the previous string and owned buffer first so that repeated calls do not
            // leak. The font wrapper is kept and reused.
            if (nativePointer != IntPtr.Zero && marshaledStruct.ixabgk != 0)
            {
                if (marshaledStruct.ixabfg != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(marshaledStruct.ixabfg);
                    marshaledStruct.ixabfg = IntPtr.Zero;
                }
                if (!isExternalBuffer)
                {
                    Marshal.FreeHGlobal(nativePointer);
                }
                nativePointer = IntPtr.Zero;
            }
            objectStruct8h.ixabfz = FillColor.R;
            objectStruct8h.ixabga = FillColor.G;
            objectStruct8h.ixabgb = FillColor.B;
            objectStruct8h.ixabgc = FillColor.A;
            objectStruct8h.ixabgd = StrokeColor.R;
            objectStruct8h.ixabge = StrokeColor.G;
            objectStruct8h.ixabgf = StrokeColor.B;
            objectStruct8h.ixabgg = StrokeColor.A;
            objectStruct8h.ixabgh = (int)RenderMode;
            objectStruct8h.ixabfd = ObjNum;
            objectStruct8h.ixabfc = PageIndex;
            objectStruct8h.ixabfl = Scale.X;
            objectStruct8h.ixabfm = Scale.Y;
            objectStruct8h.ixabfn = Translate.X;
            objectStruct8h.ixabfo = Translate.Y;
            objectStruct8h.ixabfh = BoundingBox.Left;
            objectStruct8h.ixabfi = BoundingBox.Right;
            objectStruct8h.ixabfj = BoundingBox.Top;
            objectStruct8h.ixabfk = BoundingBox.Bottom;
            // Only when both edtjdj and edtjdk are set does the struct carry them with Rotation
            // and fixed helper values in the matrix slots. If either is null, the Matrix property
            // is written and those three slots get helper values.
            if (edtjdj.HasValue && edtjdk.HasValue)
            {
                objectStruct8h.ixabfs = vjruap.xybvfi(1);
                objectStruct8h.ixabfp = edtjdj.Value;
                objectStruct8h.ixabfq = edtjdk.Value;
                objectStruct8h.ixabfr = Rotation;
                objectStruct8h.ixabft = vjruap.xybvfl(23);
                objectStruct8h.ixabfu = vjruap.xybvfl(1);
                objectStruct8h.ixabfv = vjruap.xybvfl(1);
                objectStruct8h.ixabfw = vjruap.xybvfl(23);
                objectStruct8h.ixabfx = vjruap.xybvfl(1);
                objectStruct8h.ixabfy = vjruap.xybvfl(1);
            }
            else
            {
                objectStruct8h.ixabfs = vjruap.xybvfi(0);
                objectStruct8h.ixabfp = vjruap.xybvfl(1);
                objectStruct8h.ixabfq = vjruap.xybvfl(1);
                objectStruct8h.ixabfr = vjruap.xybvfl(1);
                objectStruct8h.ixabft = Matrix.A;
                objectStruct8h.ixabfu = Matrix.B;
                objectStruct8h.ixabfv = Matrix.C;
                objectStruct8h.ixabfw = Matrix.D;
                objectStruct8h.ixabfx = Matrix.E;
                objectStruct8h.ixabfy = Matrix.F;
            }
            if (marshaledFont == null)
            {
                // Font is cast with as, so a font that is not a vjrtwb reaches the wrapper
                // constructor as null.
                marshaledFont = new vjrtxp(Font as vjrtwb);
            }
            objectStruct8h.ixabgj = marshaledFont.GetPointer();
            objectStruct8h.ixabgi = FontSize;
            objectStruct8h.ixabfe = ContentStart;
            // Allocates a fresh unmanaged copy of Contents and writes its length into ixabff. The
            // copy is freed by the next GetPointer or DeletePointer.
            objectStruct8h.ixabfg = StringMarshaler.StringToPointer(Contents, out objectStruct8h.ixabff);
            objectStruct8h.ixabgk = vjruap.xybvfi(1);
            objectStruct8h.ixabgl = wlovpy;
            // Saved before the write so that later freeing can find this string pointer and the
            // ixabgk marker.
            marshaledStruct = objectStruct8h;
            isExternalBuffer = target.HasValue;
            // Without a target, a buffer of Marshal.SizeOf of the struct is allocated and owned
            // here. A caller-supplied target must be at least that size.
            if (!target.HasValue)
            {
                target = Marshal.AllocHGlobal(Marshal.SizeOf(objectStruct8h));
            }
            nativePointer = target.Value;
            Marshal.StructureToPtr(objectStruct8h, target.Value, vjruap.xybvfi(0) != 0);
            return target.Value;
        }
    }
}
