/*
 * Extends lnabdg with an Annotate string. One constructor wraps an existing handle and reads the
 * string from its jmlihz pointer; the other creates a new instance whose kind comes from
 * ConstantTable.GetInt32(6) and stores null as empty.
 */
using EvtaLiaware.Drawing;
namespace Iron.Ocr.Extensions
{
    internal class PdfiumTextAnnotation : lnabdg
    {
        private string annotate;
        public string Annotate
        {
            get { return annotate; }
            private set { annotate = value; }
        }

        internal PdfiumTextAnnotation(lnabdh handle) : base(handle)
        {
            Annotate = EvtaLiaware.Pdfium.StringMarshaler.PointerToString(handle.jmlihz);
        }

        public PdfiumTextAnnotation(Rectangle rectangle, Color color, string title, string comment, string annotate, bool isOpen) : base((lnabde)ConstantTable.GetInt32(6), rectangle, color, title, comment, isOpen)
        {
            Annotate = annotate ?? string.Empty;
        }
    }
}
