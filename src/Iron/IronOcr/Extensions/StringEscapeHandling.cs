/*
 * Three escape modes; Default is 0.
 */
namespace IronOcr.Extensions
{
    internal enum StringEscapeHandling
    {
        Default = 0,
        EscapeNonAscii = 1,
        EscapeHtml = 2,
    }
}
