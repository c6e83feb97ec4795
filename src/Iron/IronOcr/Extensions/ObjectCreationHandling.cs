/*
 * Auto is 0, the default; Reuse and Replace follow.
 */
namespace IronOcr.Extensions
{
    internal enum ObjectCreationHandling
    {
        Auto = 0,
        Reuse = 1,
        Replace = 2,
    }
}
