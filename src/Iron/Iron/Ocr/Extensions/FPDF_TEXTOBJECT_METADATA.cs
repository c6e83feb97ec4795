/*
 * Declares the field layout of a text page object record passed to and from native code. It holds
 * the page index, object number, a text pointer with its length, bounds, scale, translation, six
 * matrix coefficients, fill color channels and a success flag. A struct with no layout attribute
 * is sequential, so the declaration order here fixes the native field offsets.
 */
namespace Iron.Ocr.Extensions
{
    internal struct FPDF_TEXTOBJECT_METADATA
    {
        internal uint page_index;

        internal uint object_number;

        internal int text_length;

        internal System.IntPtr text;

        internal double bounds_left;

        internal double bounds_right;

        internal double bounds_top;

        internal double bounds_bottom;

        internal double scale_x;

        internal double scale_y;

        internal double translate_x;

        internal double translate_y;

        internal double matrix_a;

        internal double matrix_b;

        internal double matrix_c;

        internal double matrix_d;

        internal double matrix_e;

        internal double matrix_f;

        internal uint fillcolor_r;

        internal uint fillcolor_g;

        internal uint fillcolor_b;

        internal uint fillcolor_alpha;

        internal int success;

        /// <summary>
        /// Runs only when the struct is created with new(); default(FPDF_TEXTOBJECT_METADATA) and
        /// uninitialized array elements leave every field zero, including success and text.
        /// </summary>
        public FPDF_TEXTOBJECT_METADATA()
        {
            page_index = 0;
            object_number = 0;
            text_length = 0;
            text = System.IntPtr.Zero;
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
            fillcolor_alpha = 113;
            success = 1;
        }
    }
}
