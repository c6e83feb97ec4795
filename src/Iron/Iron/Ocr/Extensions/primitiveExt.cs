using System;
using System.Globalization;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A set of methods to convert primitives'
    /// invariant culture string representation.
    /// </summary>
    internal static class primitiveExt
    {
        /// <summary>
        /// Converts the primitive parameter to an string value.
        /// </summary>
        /// <param name="value">The value to be converted to a string.</param>
        /// <param name="str">The string representation of the value.</param>
        /// <returns>True if the value is primitive and can be convert to a string.
        /// Otherwise, false and the out string is null.
        /// </returns>
        public static bool TryInvariantToString(object value, out string str) {
            // Boxed values match only their exact type. A boxed byte, sbyte, char or enum falls
            // through to the false branch, and so does null.
            if (value is bool)
                str = ToInvariantString((bool)value);
            else if (value is decimal)
                str = ToInvariantString((decimal)value);
            else if (value is double)
                str = ToInvariantString((double)value);
            else if (value is float)
                str = ToInvariantString((float)value);
            else if (value is short)
                str = ToInvariantString((short)value);
            else if (value is int)
                str = ToInvariantString((int)value);
            else if (value is long)
                str = ToInvariantString((long)value);
            else if (value is ushort)
                str = ToInvariantString((ushort)value);
            else if (value is uint)
                str = ToInvariantString((uint)value);
            else if (value is ulong)
                str = ToInvariantString((ulong)value);
            else if (value is string)
                str = (string)value;
            else {
                // On failure str is null, never empty, so callers can tell a non-primitive apart
                // from an empty string value.
                str = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// using same representation that are portable regardless regional settings.
        /// </summary>
        /// <param name="val">The value to be converted.</param>
        /// <returns>String representation of Boolean value.</returns>
        public static string ToInvariantString(bool val) {
            // Fixed literals, so the result never depends on the culture or on Boolean.ToString.
            return val ? "True" : "False";
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// using same representation that are portable regardless regional settings.
        /// </summary>
        /// <param name="val">The value to be converted.</param>
        /// <returns>String representation of Decimal value.</returns>
        public static string ToInvariantString(decimal val) {
            // "G" keeps a decimal's scale, so 1.50m gives "1.50", not "1.5".
            return val.ToString("G", CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// using same representation that are portable regardless regional settings.
        /// </summary>
        /// <param name="val">The value to be converted.</param>
        /// <returns>String representation of Double value.</returns>
        public static string ToInvariantString(double val) {
            // "R" gives a string that parses back to the same double, with '.' as the separator:
            // 0.1 gives "0.1", never "0,1".
            return val.ToString("R", CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// using same representation that are portable regardless regional settings.
        /// </summary>
        /// <param name="val">The value to be converted.</param>
        /// <returns>String representation of Single value.</returns>
        public static string ToInvariantString(float val) {
            // Same round-trip rule as for double, applied to single precision.
            return val.ToString("R", CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// using same representation that are portable regardless regional settings.
        /// </summary>
        /// <param name="val">The value to be converted.</param>
        /// <returns>String representation of Int16 value.</returns>
        public static string ToInvariantString(short val) {
            // Integers use no group separators, and the minus sign is invariant: -1234 gives
            // "-1234".
            return val.ToString("G", CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// using same representation that are portable regardless regional settings.
        /// </summary>
        /// <param name="val">The value to be converted.</param>
        /// <returns>String representation of Int32 value.</returns>
        public static string ToInvariantString(int val) {
            return val.ToString("G", CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// using same representation that are portable regardless regional settings.
        /// </summary>
        /// <param name="val">The value to be converted.</param>
        /// <returns>String representation of Int64 value.</returns>
        public static string ToInvariantString(long val) {
            return val.ToString("G", CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// using same representation that are portable regardless regional settings.
        /// </summary>
        /// <param name="val">The value to be converted.</param>
        /// <returns>String representation of UInt16 value.</returns>
        public static string ToInvariantString(ushort val) {
            return val.ToString("G", CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// using same representation that are portable regardless regional settings.
        /// </summary>
        /// <param name="val">The value to be converted.</param>
        /// <returns>String representation of UInt32 value.</returns>
        public static string ToInvariantString(uint val) {
            return val.ToString("G", CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// using same representation that are portable regardless regional settings.
        /// </summary>
        /// <param name="val">The value to be converted.</param>
        /// <returns>String representation of UInt64 value.</returns>
        public static string ToInvariantString(ulong val) {
            return val.ToString("G", CultureInfo.InvariantCulture.NumberFormat);
        }
    }
}
