/*
 * Produces display text for a PDF/UA version value: it returns the Description attribute text of
 * the matching enum field, falling back to the value's name when none is present.
 */
using System.ComponentModel;

namespace Iron.Ocr.Extensions
{
    internal static class vjrtyz
    {
        internal static string cerlwb(this IronPdf.PdfUAVersions value)
        {
            var fi = value.GetType().GetField(value.ToString());
            var attributes =
         (DescriptionAttribute[])fi.GetCustomAttributes(
         typeof(DescriptionAttribute), false);

            if (attributes.Length == 0)
                return value.ToString();
            else
                return attributes[0].Description;
        }
    }
}
