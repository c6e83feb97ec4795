/*
 * Turns a PDF/A version enum value into display text. It looks up the enum field named by the
 * value and returns the first DescriptionAttribute's text, or the value's own name when that field
 * has no description.
 */
using System.ComponentModel;
namespace Iron.Ocr.Extensions
{
    internal static class vjrtyw
    {
        internal static string lakdjg(this IronPdf.InternalPdfAVersion value)
        {
            var fi = value.GetType().GetField(value.ToString());
            var attributes =
         (DescriptionAttribute[])fi.GetCustomAttributes(
         typeof(DescriptionAttribute),false);

            if (attributes.Length == 0)
                return value.ToString();
            else
                return attributes[0].Description;
        }
    }
}
