/*
 * Converts one native text-object record, of struct type xjirpu, to managed values and back. The
 * pointer constructor reads a record, turns its edges into a RectangleF and its channels into a
 * Color, and frees the record when its tuweri field is zero. GetPointer does the reverse: it
 * releases its previous allocation, then packs the current properties and a newly allocated wide
 * string into a fresh record. It writes that record to a caller buffer or to new unmanaged memory,
 * which DeletePointer or Dispose frees later.
 */
using System;
using System.Drawing;
using EvtaLiaware;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions
{
    internal class xjirpv : xjirpx, xjirqz, EvtaLiaware.IDocumentObject, EvtaLiaware.IDocumentTextObject, EvtaLiaware.IBounded, EvtaLiaware.ITransformable, EvtaLiaware.IJsonSerializable, EvtaLiaware.Pdfium.IMarshalableStruct, System.IDisposable
    {
        #region Fields
        /// <summary>
        /// Holds the last block written by GetPointer; this object owns that memory until
        /// DeletePointer runs.
        /// </summary>
        private nint pointer = IntPtr.Zero;
        /// <summary>
        /// True when GetPointer wrote into a buffer passed in by the caller, which DeletePointer
        /// then leaves for the caller to free.
        /// </summary>
        private bool usesCallerBuffer;
        /// <summary>
        /// A copy of the last record written, kept so DeletePointer can find the string buffer
        /// inside it.
        /// </summary>
        private xjirpu marshaled;
        private RectangleF boundingBox = System.Drawing.RectangleF.Empty;
        private PointF scale = System.Drawing.PointF.Empty;
        private PointF translate = System.Drawing.PointF.Empty;
        private MatrixStruct matrix = new EvtaLiaware.MatrixStruct();
        private xjirqy host;
        private IPdfDocumentId documentId;
        private uint objNum;
        private uint pageIndex;
        private Color color = System.Drawing.Color.Black;
        string contents;
        #endregion

        #region Constructors
        /// <summary>
        /// Copies the interface's properties only; the host and any native pointer are not carried
        /// over.
        /// </summary>
        internal xjirpv(IDocumentTextObject textObject)
        {
            this.PdfDocumentId = textObject.PdfDocumentId;
            this.ObjNum = textObject.ObjNum;
            this.Contents = textObject.Contents;
            this.Color = textObject.Color;
            this.PageIndex = textObject.PageIndex;
            this.Scale = textObject.Scale;
            this.Translate = textObject.Translate;
            this.BoundingBox = textObject.BoundingBox;
            this.Matrix = textObject.Matrix;
        }
        internal xjirpv()
        {
        }
        public xjirpv(IPdfDocumentId pdfDocumentId, IntPtr ptr)
        {
            var native = System.Runtime.InteropServices.Marshal.PtrToStructure<xjirpu>(ptr);
            this.PageIndex = native.tuweqm;
            this.Contents = EvtaLiaware.Pdfium.StringMarshaler.PointerToString(native.tuweqp, native.tuweqo);
            // Color.FromArgb takes alpha first. GetPointer stores R, G, B and A in tuwere, tuwerf,
            // tuwerg and tuwerh, so the same fields come back in that order. A channel outside 0
            // to 255 makes FromArgb throw.
            this.Color = System.Drawing.Color.FromArgb((int)native.tuwerh, (int)native.tuwere, (int)native.tuwerf, (int)native.tuwerg);
            this.ObjNum = native.tuweqn;
            this.PdfDocumentId = pdfDocumentId;
            this.Scale = new PointF((float)native.tuwequ, (float)native.tuweqv);
            this.Translate = new PointF((float)native.tuweqw, (float)native.tuweqx);
            // Width and height come from edge differences: tuweqq 10, tuweqt 20, tuweqr 110 and
            // tuweqs 70 give a rectangle at (10, 20) that is 100 by 50.
            this.BoundingBox = new RectangleF((float)native.tuweqq, (float)native.tuweqt, (float)native.tuweqr - (float)native.tuweqq, (float)native.tuweqs - (float)native.tuweqt);
            this.Matrix = new MatrixStruct()
            {
                A = native.tuweqy,
                B = native.tuweqz,
                C = native.tuwera,
                D = native.tuwerb,
                E = native.tuwerc,
                F = native.tuwerd
            };
            // GetPointer always sets tuweri to 1, so records it wrote are not freed here. Only
            // records with the flag at zero are released, and only after every field has been
            // read.
            if (native.tuweri == 0)
            {
                EvtaLiaware.Pdfium.PdfiumInterop.FreeStruct(out ptr, 80);
            }
        }
        #endregion

        public void Dispose()
        {
            this.DeletePointer();
        }

        public void DeletePointer()
        {
            // Nothing is freed unless GetPointer wrote a record. The string buffer is freed first,
            // then the record block, unless that block belongs to the caller.
            if (this.pointer != IntPtr.Zero && this.marshaled.tuweri != 0)
            {
                if (this.marshaled.tuweqp != IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(this.marshaled.tuweqp);
                }
                if (!this.usesCallerBuffer)
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(this.pointer);
            }
            // State is reset even when nothing was freed, so repeated calls do no further freeing.
            this.pointer = IntPtr.Zero;
            this.marshaled.tuweqp = IntPtr.Zero;
            this.usesCallerBuffer = false;
        }

        public override int GetHashCode()
        {
            int result = 1;
            return result;
        }

        #region Interface IJsonSerializable
        public string ToJson()
        {
            throw new NotSupportedException();
        }
        #endregion

        public xjirqy yrpayi
        {
            get
            {
                return this.host;
            }
            set
            {
                this.host = value;
            }
        }

        public nint GetPointer(nint? ptr = null)
        {
            // Frees the previous record, so a pointer returned by an earlier call is invalid once
            // this runs.
            DeletePointer();
            xjirpu ret = new xjirpu();
            ret.tuwere = this.Color.R;
            ret.tuwerf = this.Color.G;
            ret.tuwerg = this.Color.B;
            ret.tuwerh = this.Color.A;
            ret.tuweqn = this.ObjNum;
            ret.tuweqm = this.PageIndex;
            ret.tuwequ = this.Scale.X;
            ret.tuweqv = this.Scale.Y;
            ret.tuweqw = this.Translate.X;
            ret.tuweqx = this.Translate.Y;
            // Top and bottom come from RectangleF, so this mirrors the order used by the
            // constructor: tuweqt is written as Y (RectangleF.Top) and tuweqs as Y + Height (RectangleF.Bottom).
            ret.tuweqq = this.BoundingBox.Left;
            ret.tuweqr = this.BoundingBox.Right;
            ret.tuweqs = this.BoundingBox.Bottom;
            ret.tuweqt = this.BoundingBox.Top;
            ret.tuweqy = this.Matrix.A;
            ret.tuweqz = this.Matrix.B;
            ret.tuwera = this.Matrix.C;
            ret.tuwerb = this.Matrix.D;
            ret.tuwerc = this.Matrix.E;
            ret.tuwerd = this.Matrix.F;
            // StringToWidePointer also writes the string length into tuweqo through the out
            // argument.
            ret.tuweqp = EvtaLiaware.Pdfium.StringMarshaler.StringToWidePointer(this.Contents, out ret.tuweqo);
            ret.tuweri = 1;
            this.marshaled = ret;
            this.usesCallerBuffer = ptr != null;
            if (ptr == null)
            {
                // The block is sized from the struct's marshaled layout, and DeletePointer frees
                // it later.
                ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf<xjirpu>(ret));
            }
            this.pointer = ptr.Value;
            // fDeleteOld is false, so whatever the target memory held before is overwritten
            // without being freed.
            System.Runtime.InteropServices.Marshal.StructureToPtr<xjirpu>(ret, ptr.Value, false);

            return ptr.Value;
        }

        /// <summary>
        /// Each conversion allocates a new record and frees the one from the previous conversion. A
        /// converted value therefore stays valid only until the next conversion or Dispose.
        /// </summary>
        public static implicit operator nint(xjirpv settings)
        {
            return settings.GetPointer(null);
        }
        #region Interface IDocumentObject
        public IPdfDocumentId PdfDocumentId
        { 
            get { return documentId; }
            set { documentId = value; }
        }
        public uint ObjNum
        {
            get { return objNum; }
            set { objNum = value; }
        }

        #endregion

        #region Interface IDocumentTextObject
        public uint PageIndex
        { 
            get { return pageIndex; }
            set { pageIndex = value; }
        }
        public RectangleF BoundingBox
        { 
            get { return boundingBox; }
            set { boundingBox = value; }
        }
        public PointF Scale
        { 
            get { return scale; }
            set { scale = value; }
        }
        public PointF Translate
        { 
            get { return translate; }
            set { translate = value; }
        }
        public MatrixStruct Matrix
        { 
            get { return matrix; }
            set { matrix = value; }
        }
        public Color Color
        { 
            get { return color; }
            set { color = value; }
        }
        public string Contents
        { 
            get { return contents; }
            set { contents = value; }
        }
        #endregion
    }
}
