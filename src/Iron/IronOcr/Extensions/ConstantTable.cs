/*
 * Returns the integer stored at a given position of a static array.
 */
namespace IronOcr.Extensions
{
    internal static class ConstantTable
    {
        private static int[] values;

        internal static int Get(int index)
        {
            return values[index];
        }
    }
}
