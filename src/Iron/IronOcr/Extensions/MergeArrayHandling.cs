/*
 * Four array merge modes; Concat is 0, the default.
 */
namespace IronOcr.Extensions
{
    internal enum MergeArrayHandling
    {
        Concat = 0,
        Union = 1,
        Replace = 2,
        Merge = 3,
    }
}
