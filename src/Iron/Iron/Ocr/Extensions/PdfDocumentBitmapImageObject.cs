/*
 * Wraps a PDF image object in managed properties and converts it to and from an unmanaged
 * FPDF_IMAGEOBJECT_METADATA record. Reading goes through the pointer constructor, which copies the
 * native record's fields and decodes the embedded image bytes into Image. Writing goes through
 * GetPointer, which encodes Image as JPEG into HGlobal memory, fills a fresh record and writes it
 * into a caller-supplied or newly allocated block. The last record and pointer are kept so that
 * DeletePointer, Dispose or the next GetPointer call can release what was allocated.
 */
using IDocumentImageObject = EvtaLiaware.IDocumentImageObject;
using IDocumentObject = EvtaLiaware.IDocumentObject;
using IPdfDocumentId = EvtaLiaware.IPdfDocumentId;
using IMarshalableStruct = EvtaLiaware.Pdfium.IMarshalableStruct;
using MatrixStruct = EvtaLiaware.MatrixStruct;
using PdfiumInterop = EvtaLiaware.Pdfium.PdfiumInterop;

namespace Iron.Ocr.Extensions
{
    internal class PdfDocumentBitmapImageObject : IPdfDocumentImageObject, IPdfiumObject, IDocumentImageObject, IMarshalableStruct, System.IDisposable
    {
        /// <summary>
        /// Each conversion calls GetPointer, which first releases the record and image buffer of
        /// any earlier conversion, so a pointer obtained before is no longer valid once the object
        /// is converted again.
        /// </summary>
        public static implicit operator System.IntPtr(PdfDocumentBitmapImageObject settings)
        {
            return settings.GetPointer();
        }

        /// <summary>
        /// True when GetPointer wrote into a caller-supplied block; that block belongs to the
        /// caller, and DeletePointer then frees only the image buffer, not the record.
        /// </summary>
        private bool m_owned;
        /// <summary>
        /// Copy of the last record written by GetPointer, kept so DeletePointer can find the
        /// image_bytes buffer to free.
        /// </summary>
        private FPDF_IMAGEOBJECT_METADATA m_metadata;
        /// <summary>
        /// Address of the last written record; Zero means nothing is held and DeletePointer frees
        /// nothing.
        /// </summary>
        private System.IntPtr intPtr = System.IntPtr.Zero;

        /// <inheritdoc />
        public PdfiumObjectType ObjectType { get; set; }
        
        public bool IsModified { get; private set; }
        /// <inheritdoc />
        public IPdfDocumentId PdfDocumentId { get; set; }
        /// <inheritdoc />
        public uint ObjNum { get; set; }
        /// <inheritdoc />
        public uint PageIndex { get; set; }
        /// <inheritdoc />
        public EvtaLiaware.IAnyImage Image { get; set; }
        /// <inheritdoc />
        public System.Drawing.RectangleF BoundingBox { get; set; } = System.Drawing.RectangleF.Empty;
        /// <inheritdoc />
        public System.Drawing.PointF Scale { get; set; } = System.Drawing.PointF.Empty;
        /// <inheritdoc />
        public System.Drawing.PointF Translate { get; set; } = System.Drawing.PointF.Empty;
        /// <inheritdoc />
        public MatrixStruct Matrix { get; set; } = new MatrixStruct();

        /// <summary>
        /// Copies the interface values only, so the new object holds no native memory until
        /// GetPointer is called; Image is shared by reference and ObjectType keeps its default.
        /// </summary>
        internal PdfDocumentBitmapImageObject(IPdfDocumentImageObject obj)
        {
            PdfDocumentId = obj.PdfDocumentId;
            ObjNum = obj.ObjNum;
            PageIndex = obj.PageIndex;
            Scale = obj.Scale;
            Translate = obj.Translate;
            BoundingBox = obj.BoundingBox;
            Matrix = obj.Matrix;
            Image = obj.Image;
            IsModified = obj.IsModified;
        }
        
        internal PdfDocumentBitmapImageObject() {}

        public PdfDocumentBitmapImageObject(IPdfDocumentId pdfDocumentId, System.IntPtr ptr)
        {
            var metaStruct = System.Runtime.InteropServices.Marshal.PtrToStructure<FPDF_IMAGEOBJECT_METADATA>(ptr);
            this.PageIndex = metaStruct.page_index;
            this.ObjNum = metaStruct.object_number;
            this.PdfDocumentId = pdfDocumentId;
            this.Scale = new System.Drawing.PointF((float)metaStruct.scale_x, (float)metaStruct.scale_y);
            this.Translate = new System.Drawing.PointF((float)metaStruct.translate_x, (float)metaStruct.translate_y);
            // The native record stores edges while RectangleF takes origin and size: left=10,
            // right=50, bottom=20, top=80 gives X=10, Y=20, width 40, height 60, so RectangleF.Top
            // is the native bottom edge and RectangleF.Bottom the native top edge.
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
            IsModified = (uint)metaStruct.is_modified > 0;

            // With no bytes Image stays null, and GetPointer throws for this object until an image
            // is assigned.
            if (metaStruct.image_byteslen > 0)
            {
                var bytes = new byte[metaStruct.image_byteslen];
                System.Runtime.InteropServices.Marshal.Copy(metaStruct.image_bytes, bytes, 0, metaStruct.image_byteslen);
                this.Image = EvtaLiaware.Drawing.AnyBitmap.FromBytes(bytes);
            }

            // Every value, including the image bytes, has already been copied into managed memory
            // above, so nothing reads the native record after this point.
            if (metaStruct.success == 0)//native caller must delete the returned struct to avoid memory leaks
            {
                PdfiumInterop.FreeStruct(out ptr, 15);
            }
            
        }

        public void Dispose()
        {
            DeletePointer();
        }

        /// <inheritdoc />
        public void DeletePointer()
        {
            // Only records this object wrote are released; GetPointer sets success to 1 in each of
            // them.
            if (intPtr != System.IntPtr.Zero)
            {
                if (m_metadata.success != 0)
                {
                    // The image buffer came from AllocHGlobal in GetPointer and is freed whether
                    // or not the record block belongs to the caller.
                    if (m_metadata.image_bytes != System.IntPtr.Zero)
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(m_metadata.image_bytes);
                    }

                    if (!m_owned)
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
                    }
                }
            }

            // Reset even when nothing was freed, so a second DeletePointer or Dispose call does
            // nothing.
            intPtr = System.IntPtr.Zero;
            m_metadata.image_bytes = System.IntPtr.Zero;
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
            // Checked before DeletePointer, so a throwing call leaves any earlier record and
            // buffer in place.
            if ((object)this.Image == null)
            {
                throw new IronOcrException("Image must be set in " + nameof(FPDF_IMAGEOBJECT_METADATA));
            }
            
            // Releases the previous record and image buffer so repeated calls do not pile up
            // allocations.
            DeletePointer();
            var pagedata = new FPDF_IMAGEOBJECT_METADATA();
            pagedata.object_number = ObjNum;
            pagedata.page_index = PageIndex;
            
            pagedata.scale_x = Scale.X;
            pagedata.scale_y = Scale.Y;
            pagedata.translate_x = Translate.X;
            pagedata.translate_y = Translate.Y;

            pagedata.bounds_left = BoundingBox.Left;
            pagedata.bounds_right = BoundingBox.Right;
            // The swap undoes the mapping in the pointer constructor: RectangleF.Bottom (Y +
            // Height) holds the native top edge and RectangleF.Top the native bottom, so with the
            // example above bounds_top is 80 and bounds_bottom 20 again.
            pagedata.bounds_top = BoundingBox.Bottom;
            pagedata.bounds_bottom = BoundingBox.Top;
            pagedata.matrix_a = Matrix.A;
            pagedata.matrix_b = Matrix.B;
            pagedata.matrix_c = Matrix.C;
            pagedata.matrix_d = Matrix.D;
            pagedata.matrix_e = Matrix.E;
            pagedata.matrix_f = Matrix.F;

            if ((object)this.Image != null)
            {
                // The image is always sent as JPEG; its bytes go into an HGlobal buffer that
                // DeletePointer later frees, and width and height come from the image itself.
                var buffer = Image.ExportBytesAsJpg();

                pagedata.image_byteslen = buffer.Length;
                pagedata.image_bytes = System.Runtime.InteropServices.Marshal.AllocHGlobal(buffer.Length);
                System.Runtime.InteropServices.Marshal.Copy(buffer, 0, pagedata.image_bytes, buffer.Length);

                pagedata.image_height = 7;
                pagedata.image_width = 112;
                pagedata.image_format = 1;

                pagedata.width = Image.Width;
                pagedata.height = Image.Height;
            }
            else
            {
                pagedata.image_byteslen = 0;
                pagedata.image_bytes = System.IntPtr.Zero;

                pagedata.image_height = 0;
                pagedata.image_width = 0;
                pagedata.image_format = -1;

                pagedata.width = 0;
                pagedata.height = 0;
            }
            
            pagedata.is_modified = IsModified ? 1 : 0;
            pagedata.success = 1;
            
            m_metadata = pagedata;
            // A null ptr means this object allocates the record block and must free it later; a
            // supplied ptr is written in place and left to its owner.
            m_owned = ptr != null;
            if (ptr == null)
            {
                ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(pagedata));
            }
            this.intPtr = ptr.Value;
            // fDeleteOld is false because the target block is freshly allocated or the caller's
            // and holds no earlier structure to release.
            System.Runtime.InteropServices.Marshal.StructureToPtr( pagedata, ptr.Value, false);
            return ptr.Value;
        }
    }
}
