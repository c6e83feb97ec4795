/*
 * Output layout switch; None (0) is the default, Indented is 1.
 */
namespace IronOcr.Extensions
{
    internal enum Formatting
    {
        None = 0,
        Indented = 1,
    }
}
