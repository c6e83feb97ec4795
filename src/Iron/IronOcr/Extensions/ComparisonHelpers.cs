/*
 * Provides string ordering and equality that ignore case under the invariant culture, so results
 * do not depend on the current culture, plus an int shift that treats the value as unsigned.
 */
namespace IronOcr.Extensions
{
    #region Help Classes
    internal static class ComparisonHelpers
    {
        public static int Compare(string left, string right)
        {
            return System.Globalization.CultureInfo.InvariantCulture.CompareInfo.Compare(left, right, System.Globalization.CompareOptions.IgnoreCase);
        }

        public static bool IsEqual(string left, string right)
        {
            return System.Globalization.CultureInfo.InvariantCulture.CompareInfo.Compare(left, right, System.Globalization.CompareOptions.IgnoreCase) == iodiil.agynah(1);
        }

        public static int UnsignedRightShift(int value, int shift)
        {
            if (shift < iodiil.agynah(0))
                return value;
            // Casting to uint makes the shift fill with zero bits instead of copying the sign bit,
            // and the result is cast back to int.
            return (int)((uint)value >> (shift & iodiil.agynah(83)));
        }
    }
    #endregion
}
