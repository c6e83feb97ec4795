/*
 * Three choices for repeated property names; Replace is 0, the default.
 */
namespace IronOcr.Extensions
{
    internal enum DuplicatePropertyNameHandling
    {
        Replace = 0,
        Ignore = 1,
        Error = 2,
    }
}
