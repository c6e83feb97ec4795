/*
 * Converts one path point between managed values and an unmanaged FPDF_PAGEOBJECT_POINT record.
 * The pointer constructor copies x, y, pt_x and pt_y from native memory. GetPointer writes them
 * either into a caller-given slot, as the path object does for each entry of its point array, or
 * into a block it allocates itself and later frees in DeletePointer.
 */
using PdfiumInterop = EvtaLiaware.Pdfium.PdfiumInterop;
using IMarshalableStruct = EvtaLiaware.Pdfium.IMarshalableStruct;
using IPdfDocumentId = EvtaLiaware.IPdfDocumentId;

namespace Iron.Ocr.Extensions
{
    internal class PdfDocumentPathPoint : IMarshalableStruct, System.IDisposable
    { 
        /// <summary>
        /// Each conversion frees the block from any earlier self-allocated conversion before
        /// writing a new one.
        /// </summary>
        public static implicit operator System.IntPtr(PdfDocumentPathPoint settings)
        {
            return settings.GetPointer();
        }

        /// <summary>
        /// True when the record went into a caller-supplied slot, which this object must never
        /// free.
        /// </summary>
        private bool m_owned;
        private FPDF_PAGEOBJECT_POINT m_struct;
        private System.IntPtr intPtr = System.IntPtr.Zero;

        public int x { get; set; }

        public int y { get; set; }

        public float pt_x { get; set; }

        public float pt_y { get; set; }


        public PdfDocumentPathPoint(IPdfDocumentId pdfDocumentId, System.IntPtr ptr)
        {
            var structMarshal = System.Runtime.InteropServices.Marshal.PtrToStructure<FPDF_PAGEOBJECT_POINT>(ptr);

            this.x = structMarshal.x;
            this.y = structMarshal.y;
            this.pt_x = structMarshal.pt_x;
            this.pt_y = structMarshal.pt_y;
        }

        /// <summary>
        /// Points built from a PointF carry only coordinates; x and y are set to 0.
        /// </summary>
        public PdfDocumentPathPoint(System.Drawing.PointF pt)
        {
            this.x = 0;
            this.y = 0;
            this.pt_x = pt.X;
            this.pt_y = pt.Y;
        }

        public void DeletePointer()
        {
            if (this.intPtr != System.IntPtr.Zero)
            {
                // GetPointer sets success to 1 in every record it writes, so this frees exactly
                // the blocks this object allocated itself.
                if (this.m_struct.success != 0 && !this.m_owned)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(this.intPtr);
                }
            }
            this.intPtr = System.IntPtr.Zero;
            this.m_owned = false;
        }

        /// <inheritdoc />
        public System.IntPtr GetPointer(System.IntPtr? ptr = null)
        {
            // Releases any block from an earlier call so repeated calls do not leak.
            DeletePointer();

            var structMarshal = new FPDF_PAGEOBJECT_POINT();
            structMarshal.x = this.x;
            structMarshal.y = this.y;
            structMarshal.pt_x = this.pt_x;
            structMarshal.pt_y = this.pt_y;
            structMarshal.success = 1;

            this.m_struct = structMarshal;
            // A supplied slot, such as an entry in a path's point array, is marked owned so
            // DeletePointer leaves it alone.
            this.m_owned = ptr != null;
            if (ptr == null)
            {
                ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(structMarshal));
            }
            this.intPtr = ptr.Value;
            System.Runtime.InteropServices.Marshal.StructureToPtr(structMarshal, ptr.Value, false);
            return ptr.Value;
        }

        public void Dispose()
        {
            DeletePointer();
        }
    }
}
