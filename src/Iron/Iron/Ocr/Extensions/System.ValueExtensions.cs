/*
 * Converts boxed primitive values to culture-independent text. TryFormat tests the value against
 * bool, the numeric types and string in order, and hands each match to the ToInvariantString
 * overload for that type. Strings pass through unchanged, and any other type, null included, makes
 * TryFormat return false with null text.
 */
using System.Globalization;

namespace Iron.Ocr.Extensions
{
    internal static class ValueExtensions
    {
        public static bool TryFormat(object value, out string text)
        {
            // Type patterns match the exact boxed type, so a boxed byte, sbyte or char matches
            // none of these tests and is rejected.
            if (value is bool boolValue)
                text = ToInvariantString(boolValue);
            else if (value is decimal decimalValue)
                text = ToInvariantString(decimalValue);
            else if (value is double doubleValue)
                text = ToInvariantString(doubleValue);
            else if (value is float floatValue)
                text = ToInvariantString(floatValue);
            else if (value is short shortValue)
                text = ToInvariantString(shortValue);
            else if (value is int intValue)
                text = ToInvariantString(intValue);
            else if (value is long longValue)
                text = ToInvariantString(longValue);
            else if (value is ushort ushortValue)
                text = ToInvariantString(ushortValue);
            else if (value is uint uintValue)
                text = ToInvariantString(uintValue);
            else if (value is ulong ulongValue)
                text = ToInvariantString(ulongValue);
            else if (value is string stringValue)
                text = stringValue;
            else
            {
                text = null;
                return false;
            }

            return true;
        }

        public static string ToInvariantString(bool value)
        {
            // Fixed lower-case literals are used because bool.ToString gives True and False.
            return value ? "true" : "false";
        }

        public static string ToInvariantString(decimal value)
        {
            // The G format on decimal keeps trailing zeros from the scale, so 1.50m gives 1.50.
            return value.ToString("G", CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string ToInvariantString(double value)
        {
            // G17 emits up to 17 significant digits so the text round-trips; for example, 0.1
            // becomes 0.10000000000000001.
            return value.ToString("G17", CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string ToInvariantString(float value)
        {
            // G17 asks for more digits than a float needs to round-trip, so the float's binary
            // value shows in the text.
            return value.ToString("G17", CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// The integer overloads share one pattern, each passing its own format string together
        /// with the invariant number format.
        /// </summary>
        public static string ToInvariantString(short value)
        {
            return value.ToString(xjirwl.pdciqh(17454), CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string ToInvariantString(int value)
        {
            return value.ToString(xjirwl.pdciqh(17460), CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string ToInvariantString(long value)
        {
            return value.ToString(xjirwl.pdciqh(17466), CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string ToInvariantString(ushort value)
        {
            return value.ToString(xjirwl.pdciqh(17408), CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string ToInvariantString(uint value)
        {
            return value.ToString(xjirwl.pdciqh(17414), CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string ToInvariantString(ulong value)
        {
            return value.ToString(xjirwl.pdciqh(17420), CultureInfo.InvariantCulture.NumberFormat);
        }
    }
}
