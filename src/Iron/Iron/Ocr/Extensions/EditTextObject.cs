/*
 * Wraps a text object for a PDF page edit and moves it between managed properties and a native,
 * sequentially laid-out record. One constructor reads such a record from a pointer into the
 * properties, and another copies them from an existing text object. GetPointer goes the other way:
 * it writes the properties into a record held in unmanaged memory and keeps the pointer, the
 * record and the font it built. DeletePointer, which GetPointer calls first and Dispose and the
 * finalizer also call, releases those buffers so that only one record is alive per instance at a
 * time.
 */
using System;
using System.Drawing;

using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    internal class EditTextObject : EditPathObject, IEditObject, IDocumentTextObject, IMarshalableStruct, IDisposable
    {
        /// <summary>
        /// Sequential layout keeps the fields in declaration order, so the order and types here
        /// must match the native record that is read and written through Marshal.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct EditTextObjectData
        {
            internal uint PageIndex;
            internal uint ObjNum;
            internal int ContentStart;
            internal uint ContentLength;
            internal IntPtr Contents;
            internal double BoundingBoxLeft;
            internal double BoundingBoxRight;
            internal double BoundingBoxTop;
            internal double BoundingBoxBottom;
            internal double ScaleX;
            internal double ScaleY;
            internal double TranslateX;
            internal double TranslateY;
            internal double MatrixA;
            internal double MatrixB;
            internal double MatrixC;
            internal double MatrixD;
            internal double MatrixE;
            internal double MatrixF;
            /// <summary>
            /// Colour channels travel as doubles holding the 0–255 byte values of
            /// System.Drawing.Color, not as 0–1 fractions.
            /// </summary>
            internal double FillColorR;
            internal double FillColorG;
            internal double FillColorB;
            internal double FillColorA;
            internal double StrokeColorR;
            internal double StrokeColorG;
            internal double StrokeColorB;
            internal double StrokeColorA;
            internal int RenderMode;
            internal float FontSize;
            internal IntPtr Font;
            /// <summary>
            /// Nonzero marks a record built by GetPointer, and DeletePointer frees nothing unless
            /// this is set.
            /// </summary>
            internal int IsValid;
        }

        /// <summary>
        /// True when GetPointer wrote into a buffer supplied by the caller, so DeletePointer must
        /// not free that buffer itself.
        /// </summary>
        private bool mCopy = false;

        /// <summary>
        /// Last record written by GetPointer, kept so that DeletePointer can find its Contents
        /// string pointer and its IsValid flag.
        /// </summary>
        private EditTextObjectData data = new EditTextObjectData();

        /// <summary>
        /// Font wrapper created in GetPointer whose native pointer sits in the record, so it is
        /// released along with the record.
        /// </summary>
        private DocumentFont PdfFont;

        private RectangleF mBoundingBox = RectangleF.Empty;

        private PointF mScale = PointF.Empty;

        private PointF mTranslate = PointF.Empty;

        private MatrixStruct mMatrix = new MatrixStruct();

        public Color FillColor { get; set; } = Color.Black;

        public Color StrokeColor { get; set; } = Color.Black;

        public float FontSize { get; set; } = 20;

        public bool IsBold { get; set; } = false;

        public bool IsItalic { get; set; } = false;

        public IDocumentFontObject Font { get; set; } = new DocumentFontObject();

        public TextRenderModes RenderMode { get; set; } = TextRenderModes.UNKNOWN;
        public string Contents { get; set; } = "";

        public int ContentStart { get; set; }

        /// <summary>
        /// Each conversion calls GetPointer with no hook, so it frees any earlier record and
        /// returns a new buffer that this instance owns.
        /// </summary>
        public static implicit operator IntPtr(EditTextObject settings)
        {
            return settings.GetPointer(null);
        }

        public DocumentPageEditor Editor { get; set; }

        public IDocumentId DocumentId { get; set; }

        public uint ObjNum { get; set; }

        public uint PageIndex { get; set; }

        public RectangleF BoundingBox
        {
            get
            {
                return mBoundingBox;
            }
            set
            {
                mBoundingBox = value;
            }
        }

        public PointF Scale
        {
            get
            {
                return mScale;
            }
            set
            {
                mScale = value;
            }
        }
        public PointF Translate
        {
            get
            {
                return mTranslate;
            }
            set
            {
                mTranslate = value;
            }
        }

        public double Rotation { get; set; } = 0;

        public MatrixStruct Matrix
        {
            get
            {
                return mMatrix;
            }
            set
            {
                mMatrix = value;
            }
        }

        IntPtr TextPointer = IntPtr.Zero;

        /// <summary>
        /// Copies values from another text object, while Editor, IsBold and IsItalic keep their
        /// defaults.
        /// </summary>
        internal EditTextObject(IDocumentTextObject documentTextObject)
        {
            DocumentId = documentTextObject.DocumentId;
            ObjNum = documentTextObject.ObjNum;
            ContentStart = documentTextObject.ContentStart;
            Contents = documentTextObject.Contents;

            FillColor = documentTextObject.FillColor;

            StrokeColor = documentTextObject.StrokeColor;

            RenderMode = documentTextObject.RenderMode;

            FontSize = documentTextObject.FontSize;

            Font = documentTextObject.Font;

            PageIndex = documentTextObject.PageIndex;

            Scale = documentTextObject.Scale;

            Translate = documentTextObject.Translate;

            Rotation = documentTextObject.Rotation;

            BoundingBox = documentTextObject.BoundingBox;

            Matrix = documentTextObject.Matrix;
        }

        internal EditTextObject()
        {
        }

        /// <summary>
        /// Resets every property to its default, then overwrites them from the native record at
        /// TextPointer, and the TextPointer field stays zero.
        /// </summary>
        internal EditTextObject(IDocumentId DocumentId, IntPtr TextPointer)
        {
            this.TextPointer = IntPtr.Zero;

            BoundingBox = RectangleF.Empty;

            Scale = PointF.Empty;

            Translate = PointF.Empty;

            Matrix = new MatrixStruct();

            FillColor = Color.Black;

            StrokeColor = Color.Black;

            FontSize = 20;

            Font = new DocumentFontObject();

            RenderMode = TextRenderModes.UNKNOWN;

            Contents = "";

            EditTextObjectData result = Marshal.PtrToStructure<EditTextObjectData>(TextPointer);

            PageIndex = result.PageIndex;

            ContentStart = result.ContentStart;

            // The Contents pointer is turned into a managed string, so the record's string buffer
            // is not held by this instance.
            Contents = StringMarshaler.PointerToString(result.Contents);

            // The double channels are cast to int, and Color.FromArgb throws ArgumentException if
            // any of them falls outside 0–255.
            FillColor = Color.FromArgb((int)result.FillColorA, (int)result.FillColorR, (int)result.FillColorG, (int)result.FillColorB);

            StrokeColor = Color.FromArgb((int)result.StrokeColorA, (int)result.StrokeColorR, (int)result.StrokeColorG, (int)result.StrokeColorB);

            FontSize = result.FontSize;

            ObjNum = result.ObjNum;

            this.DocumentId = DocumentId;

            Scale = new PointF((float)result.ScaleX, (float)result.ScaleY);

            Translate = new PointF((float)result.TranslateX, (float)result.TranslateY);

            // The record has no rotation field, so Rotation always starts at 0 here.
            Rotation = 0;

            // X and Y are taken from Left and Top, and the width is Right minus Left, so Left 50
            // and Right 150 give a width of 100. The height comes from the span Top minus Bottom.
            BoundingBox = new RectangleF((float)result.BoundingBoxLeft, (float)result.BoundingBoxTop, (float)result.BoundingBoxRight - (float)result.BoundingBoxLeft, 96 / 72 * ((float)result.BoundingBoxTop - (float)result.BoundingBoxBottom));

            Matrix = new MatrixStruct()
            {
                A = result.MatrixA,
                B = result.MatrixB,
                C = result.MatrixC,
                D = result.MatrixD,
                E = result.MatrixE,
                F = result.MatrixF,
            };

            Font = new DocumentFont(DocumentId, result.Font, true);

            // A record whose IsValid is zero is released here through PdfiumInterop.FreeStruct,
            // using the record's marshaled size.
            if (result.IsValid == 0)
            {
                PdfiumInterop.FreeStruct(out TextPointer, Marshal.SizeOf<EditTextObjectData>());
            }
        }

        ~EditTextObject() => Dispose();

        public void Dispose()
        {
            DeletePointer();
        }

        /// <summary>
        /// Nothing is freed unless a pointer is held and the last record was marked valid. The
        /// string buffer and the font are always released, and the record buffer is freed only when
        /// this instance allocated it.
        /// </summary>
        public void DeletePointer()
        {
            if (TextPointer != IntPtr.Zero && data.IsValid != 0)
            {
                if (data.Contents != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(data.Contents);
                }

                PdfFont?.DisposeFont();

                if (!mCopy)
                {
                    Marshal.FreeHGlobal(TextPointer);
                }
            }

            // The fields are reset even when nothing was freed, so repeated calls from Dispose and
            // the finalizer do not free anything twice.
            TextPointer = IntPtr.Zero;

            data.Contents = IntPtr.Zero;

            mCopy = false;

        }

        public override int GetHashCode()
        {
            int hashCode = 1;
            return hashCode;
        }

        public nint GetPointer(IntPtr? hookPointer = null)
        {
            // Any record from an earlier call is released first, because the fields below are
            // overwritten with the new record's pointers.
            DeletePointer();

            EditTextObjectData data = new EditTextObjectData();

            data.FillColorR = FillColor.R;
            data.FillColorG = FillColor.G;
            data.FillColorB = FillColor.B;
            data.FillColorA = FillColor.A;
            data.StrokeColorR = StrokeColor.R;
            data.StrokeColorG = StrokeColor.G;
            data.StrokeColorB = StrokeColor.B;
            data.StrokeColorA = StrokeColor.A;
            data.RenderMode = (int)RenderMode;
            data.ObjNum = ObjNum;
            data.PageIndex = PageIndex;
            data.ScaleX = Scale.X;
            data.ScaleY = Scale.Y;
            data.TranslateX = Translate.X;
            data.TranslateY = Translate.Y;
            data.BoundingBoxLeft = BoundingBox.Left;
            data.BoundingBoxRight = BoundingBox.Right;
            data.BoundingBoxTop = BoundingBox.Top;
            // Bottom is derived from the rectangle rather than stored, so Top 700 with Height 12
            // gives Bottom 688.
            data.BoundingBoxBottom = BoundingBox.Top - BoundingBox.Height;
            data.MatrixA = Matrix.A;
            data.MatrixB = Matrix.B;
            data.MatrixC = Matrix.C;
            data.MatrixD = Matrix.D;
            data.MatrixE = Matrix.E;
            data.MatrixF = Matrix.F;

            // A new font wrapper is built on every call, and its pointer is stored in the record
            // while the wrapper is kept for disposal.
            PdfFont = new DocumentFont(Font as FontStructMarshaler);
            data.Font = PdfFont.GetPointer(null);

            data.FontSize = FontSize;
            data.ContentStart = ContentStart;
            // The string is copied to unmanaged memory, and its length is written to ContentLength
            // through the out argument.
            data.Contents = StringMarshaler.StringToPointer(Contents, out data.ContentLength);
            data.IsValid = 1;

            this.data = data;

            // When the caller supplies a buffer, the record is written into it and the buffer
            // stays owned by the caller.
            mCopy = hookPointer != null;

            if (hookPointer == null)
            {
                hookPointer = Marshal.AllocHGlobal(Marshal.SizeOf<EditTextObjectData>(data));
            }

            TextPointer = hookPointer.Value;

            // The last argument is false because the target buffer is either freshly allocated or
            // caller-owned, with no earlier structure in it to free.
            Marshal.StructureToPtr(data, hookPointer.Value, false);

            return hookPointer.Value;
        }
    }
}
