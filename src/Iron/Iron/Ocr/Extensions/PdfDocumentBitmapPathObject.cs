/*
 * Wraps a PDF path object (colors, geometry and a point list) and converts it to and from an
 * unmanaged FPDF_PAGEOBJECT_METADATA record. The pointer constructor reads a native record and
 * walks its contiguous array of FPDF_PAGEOBJECT_POINT entries through PdfDocumentPathPoint to
 * build Points. GetPointer does the reverse: it allocates one HGlobal block for the point array,
 * has each PdfDocumentPathPoint write itself into its slot, then writes the record into a
 * caller-supplied or new block. The last record and pointer are kept so DeletePointer can free the
 * point array and, when self-allocated, the record.
 */
using IDocumentPathObject = EvtaLiaware.IDocumentPathObject;
using IDocumentObject = EvtaLiaware.IDocumentObject;
using IPdfDocumentId = EvtaLiaware.IPdfDocumentId;
using IMarshalableStruct = EvtaLiaware.Pdfium.IMarshalableStruct;
using MatrixStruct = EvtaLiaware.MatrixStruct;
using Color = System.Drawing.Color;

namespace Iron.Ocr.Extensions
{
    internal class PdfDocumentBitmapPathObject : IPdfDocumentPathObject, IPdfiumObject, IDocumentPathObject, IMarshalableStruct, System.IDisposable
    {
        /// <summary>
        /// Each conversion calls GetPointer, which frees the record and point array of the previous
        /// conversion, so only the latest pointer stays valid.
        /// </summary>
        public static implicit operator System.IntPtr(PdfDocumentBitmapPathObject settings)
        {
            return settings.GetPointer();
        }

        /// <summary>
        /// True when the record was written into a caller-supplied block, which DeletePointer then
        /// leaves for the caller to free.
        /// </summary>
        private bool m_owned;
        /// <summary>
        /// Copy of the last written record, kept so DeletePointer can reach the point array it
        /// allocated.
        /// </summary>
        private FPDF_PAGEOBJECT_METADATA m_metadata;
        private System.IntPtr intPtr = System.IntPtr.Zero;

        /// <inheritdoc />
        public PdfiumObjectType ObjectType { get; set; }
        /// <inheritdoc />
        public IPdfDocumentId PdfDocumentId { get; set; }
        /// <inheritdoc />
        public uint ObjNum { get; set; }
        /// <inheritdoc />
        public uint PageIndex { get; set; }
        /// <inheritdoc />
        public System.Collections.Generic.IReadOnlyCollection<System.Drawing.PointF> Points { get; set; } = new System.Collections.Generic.List<System.Drawing.PointF>();
        /// <inheritdoc />
        public System.Drawing.RectangleF BoundingBox { get; set; } = System.Drawing.RectangleF.Empty;
        /// <inheritdoc />
        public System.Drawing.PointF Scale { get; set; } = System.Drawing.PointF.Empty;
        /// <inheritdoc />
        public System.Drawing.PointF Translate { get; set; } = System.Drawing.PointF.Empty;
        /// <inheritdoc />
        public MatrixStruct Matrix { get; set; } = new MatrixStruct();
        /// <inheritdoc />
        public Color FillColor { get; set; } = Color.Black;
        /// <inheritdoc />
        public Color StrokeColor { get; set; } = Color.Black;

        /// <summary>
        /// Copies values only, so no native memory is carried over; Points is the same collection
        /// reference as in obj, and ObjectType keeps its default.
        /// </summary>
        internal PdfDocumentBitmapPathObject(IDocumentPathObject obj)
        {
            PdfDocumentId = obj.PdfDocumentId;
            ObjNum = obj.ObjNum;
            PageIndex = obj.PageIndex;
            FillColor = obj.FillColor;
            StrokeColor = obj.StrokeColor;
            Points = obj.Points;
            Scale = obj.Scale;
            Translate = obj.Translate;
            BoundingBox = obj.BoundingBox;
            Matrix = obj.Matrix;
        }
        
        internal PdfDocumentBitmapPathObject() {}

        public PdfDocumentBitmapPathObject(IPdfDocumentId pdfDocumentId, System.IntPtr ptr)
        {
            var metaStruct = System.Runtime.InteropServices.Marshal.PtrToStructure<FPDF_PAGEOBJECT_METADATA>(ptr);
            this.PageIndex = metaStruct.page_index;
            // Color.FromArgb throws ArgumentException if any native channel is outside 0..255, so
            // a record with such a value fails here.
            this.FillColor = Color.FromArgb((int)metaStruct.fillcolor_alpha, (int)metaStruct.fillcolor_r, (int)metaStruct.fillcolor_g, (int)metaStruct.fillcolor_b);
            this.StrokeColor = Color.FromArgb((int)metaStruct.strokecolor_alpha, (int)metaStruct.strokecolor_r, (int)metaStruct.strokecolor_g, (int)metaStruct.strokecolor_b);
            this.ObjNum = metaStruct.object_number;
            this.PdfDocumentId = pdfDocumentId;
            this.Scale = new System.Drawing.PointF((float)metaStruct.scale_x, (float)metaStruct.scale_y);
            this.Translate = new System.Drawing.PointF((float)metaStruct.translate_x, (float)metaStruct.translate_y);
            // Same edge-to-rectangle mapping as for images: Y takes the native bottom edge and
            // Height is top minus bottom.
            this.BoundingBox = new System.Drawing.RectangleF((float)metaStruct.bounds_left, (float)metaStruct.bounds_bottom, (float)metaStruct.bounds_right - (float)metaStruct.bounds_left, (float)metaStruct.bounds_top - (float)metaStruct.bounds_bottom);
            this.Matrix = new MatrixStruct()
            {
                A = metaStruct.matrix_a,
                B = metaStruct.matrix_b,
                C = metaStruct.matrix_c,
                D = metaStruct.matrix_d,
                E = metaStruct.matrix_e,
                F = metaStruct.matrix_f
            };
            // With segment_count zero or negative, Points stays the empty list from its
            // initializer.
            if (metaStruct.segment_count > 0)
            {
                var structSize = System.Runtime.InteropServices.Marshal.SizeOf<FPDF_PAGEOBJECT_POINT>();
                var points = new System.Collections.Generic.List<System.Drawing.PointF>();
                for (var idx = 0; idx < metaStruct.segment_count; idx += 1)
                {//marshal PathSegment_List of PathSegment
                    // Entries lie back to back: with struct size S, entry 2 starts at points +
                    // 2*S.
                    var ptSeg = new System.IntPtr(metaStruct.points.ToInt64() + idx*structSize);
                    var point = new PdfDocumentPathPoint(pdfDocumentId, ptSeg);
                    // Only pt_x and pt_y are kept; the integer x and y of each entry are dropped.
                    points.Add(new System.Drawing.PointF(point.pt_x, point.pt_y));
                }
                this.Points = points;
            }
            // All points have already been copied into the managed list, so the native array is
            // not read after this point.
            if (metaStruct.success == 0)//native caller must delete the returned struct to avoid memory leaks
            {
                EvtaLiaware.Pdfium.PdfiumInterop.FreeStruct(out ptr, 8);
            }
            
        }

        public void Dispose()
        {
            DeletePointer();
        }

        /// <inheritdoc />
        public void DeletePointer()
        {
            // The point array allocated in GetPointer is freed here along with the record.
            if (intPtr != System.IntPtr.Zero)
            {
                // GetPointer sets success to 1 in every record it writes, so this holds for any
                // record this object produced.
                if (m_metadata.success != 0)
                {
                    if (m_metadata.points != System.IntPtr.Zero)
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(m_metadata.points);
                        m_metadata.points = System.IntPtr.Zero;
                    }
                    // A caller-supplied record block is left to the caller; only self-allocated
                    // blocks are freed.
                    if (!m_owned)
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
                    }
                }
            }
            // Reset even when nothing was freed, so repeated Dispose or DeletePointer calls do
            // nothing.
            intPtr = System.IntPtr.Zero;
            m_owned = false;
        }

        public override int GetHashCode()
        {
            int hash = 1;
            return hash;
        }

        /// <inheritdoc />
        public System.IntPtr GetPointer(System.IntPtr? ptr = null)
        {
            // Frees the previous record and point array first, so each call leaves at most one set
            // of allocations held.
            DeletePointer();
            var pagedata = new FPDF_PAGEOBJECT_METADATA();
            // Color channels are bytes, so the values written here are always 0..255 and the
            // pointer constructor can read them back without error.
            pagedata.fillcolor_r = FillColor.R;
            pagedata.fillcolor_g = FillColor.G;
            pagedata.fillcolor_b = FillColor.B;
            pagedata.fillcolor_alpha = FillColor.A;
            pagedata.strokecolor_r = StrokeColor.R;
            pagedata.strokecolor_g = StrokeColor.G;
            pagedata.strokecolor_b = StrokeColor.B;
            pagedata.strokecolor_alpha = StrokeColor.A;
            pagedata.object_number = ObjNum;
            pagedata.page_index = PageIndex;
            
            pagedata.scale_x = Scale.X;
            pagedata.scale_y = Scale.Y;
            pagedata.translate_x = Translate.X;
            pagedata.translate_y = Translate.Y;

            pagedata.bounds_left = BoundingBox.Left;
            pagedata.bounds_right = BoundingBox.Right;
            // Swapped to match the pointer constructor's mapping, where RectangleF.Bottom holds
            // the native top edge and RectangleF.Top the native bottom edge.
            pagedata.bounds_top = BoundingBox.Bottom;
            pagedata.bounds_bottom = BoundingBox.Top;

            // This count must match the number of entries written below, since the pointer
            // constructor walks exactly that many.
            pagedata.segment_count = this.Points.Count;
            
            pagedata.matrix_a = Matrix.A;
            pagedata.matrix_b = Matrix.B;
            pagedata.matrix_c = Matrix.C;
            pagedata.matrix_d = Matrix.D;
            pagedata.matrix_e = Matrix.E;
            pagedata.matrix_f = Matrix.F;
            if (this.Points.Count > 0)
            {//array of FPDF_PAGEOBJECT_POINT
                var structSize = System.Runtime.InteropServices.Marshal.SizeOf<FPDF_PAGEOBJECT_POINT>();
                
                // One block holds all points; DeletePointer frees it through m_metadata.points.
                pagedata.points = System.Runtime.InteropServices.Marshal.AllocHGlobal(structSize*this.Points.Count);
                // Copied to an array because IReadOnlyCollection has no indexer.
                var pts = System.Linq.Enumerable.ToArray(this.Points);
                for (var idx = 0; idx <  this.Points.Count; idx += 1)
                {//marhsal array of FPDF_PAGEOBJECT_POINT structs
                    var ptSeg = new System.IntPtr(pagedata.points.ToInt64() + idx*structSize);
                    PdfDocumentPathPoint segment = new PdfDocumentPathPoint(pts[idx]);
                    // Passing the slot address makes the point write in place and mark itself
                    // owned, so it never frees the slot; the block is released only with the path
                    // record.
                    segment.GetPointer(ptSeg);
                }
            }
            else
            {
                pagedata.points = System.IntPtr.Zero;
            }
            pagedata.success = 1;

            m_metadata = pagedata;
            // A null ptr means this object allocates the record block and frees it later; a
            // supplied ptr stays with its owner.
            m_owned = ptr != null;
            if (ptr == null)
            {
                ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(pagedata));
            }
            this.intPtr = ptr.Value;
            // fDeleteOld is false because the block is new or the caller's and holds no earlier
            // structure to release.
            System.Runtime.InteropServices.Marshal.StructureToPtr( pagedata, ptr.Value, false);
            return ptr.Value;
        }
    }
}
