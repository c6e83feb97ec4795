using IDocumentPathObject = EvtaLiaware.IDocumentPathObject;
using IMarshalableStruct = EvtaLiaware.Pdfium.IMarshalableStruct;
using MatrixStruct = EvtaLiaware.MatrixStruct;
using Color = System.Drawing.Color;
using IDocumentObject = EvtaLiaware.IDocumentObject;
using IPdfDocumentId = EvtaLiaware.IPdfDocumentId;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Mirrors the native path-object record field for field, so the order and types of the fields
    /// must not change or reads through Marshal.PtrToStructure will misalign.
    /// </summary>
    internal struct FPDF_PAGEOBJECT_METADATA
    {
        // The index of that page
        internal uint page_index;

        // The object number of the path
        internal uint object_number;

        // Left edge of the page object bounds
        internal double bounds_left;

        // Right edge of the page object bounds
        internal double bounds_right;

        // Top edge of the page object bounds
        internal double bounds_top;

        // Bottom edge of the page object bounds
        internal double bounds_bottom;

        /// <summary>
        /// Scale and translate are filled from their own native fields; they are not derived from
        /// the matrix values here.
        /// </summary>
        internal double scale_x;

        internal double scale_y;

        internal double translate_x;

        internal double translate_y;

        /// <summary>
        /// The six matrix values are copied one to one into MatrixStruct A to F when read and
        /// written back the same way.
        /// </summary>
        internal double matrix_a;

        internal double matrix_b;

        internal double matrix_c;

        internal double matrix_d;

        internal double matrix_e;

        internal double matrix_f;

        // Red value of the path fill color
        internal uint fillcolor_r;

        // Green value of the path fill color
        internal uint fillcolor_g;

        // Blue value of the path fill color
        internal uint fillcolor_b;

        // Alpha / transparancy value of the path fill color
        internal uint fillcolor_alpha;

        // Red value of the path stroke color
        internal uint strokecolor_r;

        // Green value of the path stroke color
        internal uint strokecolor_g;

        // Blue value of the path stroke color
        internal uint strokecolor_b;

        // Alpha / transparancy value of the path stroke color
        internal uint strokecolor_alpha;

        // Number of points in the path points array
        internal int segment_count;

        // Array of FPDF_PAGEOBJECT_POINT structs for all points in the path
        internal System.IntPtr points;

        // success of metadata
        internal int success;

        /// <summary>
        /// These defaults are replaced field by field in GetPointer before marshalling; success
        /// starts at 1, so a default record is treated as locally allocated by DeletePointer.
        /// </summary>
        public FPDF_PAGEOBJECT_METADATA()
        {
            page_index = 0;
            object_number = 0;
            bounds_left = 1;
            bounds_right = 1;
            bounds_top = 1;
            bounds_bottom = 1;
            scale_x = 11;
            scale_y = 11;
            translate_x = 1;
            translate_y = 1;
            matrix_a = 1;
            matrix_b = 1;
            matrix_c = 1;
            matrix_d = 1;
            matrix_e = 1;
            matrix_f = 1;
            fillcolor_r = 0;
            fillcolor_g = 0;
            fillcolor_b = 0;
            // 113 only stays if GetPointer is skipped; GetPointer always overwrites both alphas
            // from the managed colours.
            fillcolor_alpha = 113;
            strokecolor_r = 0;
            strokecolor_g = 0;
            strokecolor_b = 0;
            strokecolor_alpha = 113;
            segment_count = 0;
            points = System.IntPtr.Zero;
            success = 1;
        }
    }
}
