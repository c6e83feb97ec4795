/*
 * Turns a boxed value of a supported primitive type, or a string, into text that does not depend
 * on the current culture. TryGetFormattedValueString dispatches on the exact runtime type to one
 * Format method per type. It reports false for anything else, including null.
 */
using System.Globalization;

namespace Iron.Ocr.Extensions
{
    internal static class ValueToString
    {
        public static bool TryGetFormattedValueString(object value, out string? formattedValue)
        {
            // Only exact boxed types match, so a byte, sbyte or char is not widened to int and
            // falls to the false branch.
            if (value is bool asBool)
            {
                formattedValue = FormatBool(asBool);
            }
            else if (value is decimal asDecimal)
            {
                formattedValue = FormatDecimal(asDecimal);
            }
            else if (value is double asDouble)
            {
                formattedValue = FormatDouble(asDouble);
            }
            else if (value is float asFloat)
            {
                formattedValue = FormatFloat(asFloat);
            }
            else if (value is short asShort)
            {
                formattedValue = FormatShort(asShort);
            }
            else if (value is int asInt)
            {
                formattedValue = FormatInt(asInt);
            }
            else if (value is long asLong)
            {
                formattedValue = FormatLong(asLong);
            }
            else if (value is ushort asUShort)
            {
                formattedValue = FormatUShort(asUShort);
            }
            else if (value is uint asUInt)
            {
                formattedValue = FormatUInt(asUInt);
            }
            else if (value is ulong asULong)
            {
                formattedValue = FormatULong(asULong);
            }
            else if (value is string asString)
            {
                // Strings pass through unchanged, including "".
                formattedValue = asString;
            }
            else
            {
                // A null value and any unsupported type both end here, returning false with a null
                // output.
                formattedValue = null;
                return false;
            }
            return true;
        }

        public static string FormatBool(bool value)
        {
            // Gives lowercase text, unlike bool.ToString, which gives "True" or "False".
            return value ? "true" : "false";
        }

        public static string FormatDecimal(decimal value)
        {
            // Always two decimals with a period as separator: 3.14159m gives "3.14" and 2m gives
            // "2.00".
            return value.ToString("0.00", CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatDouble(double value)
        {
            // Same pattern as FormatDecimal: 1234.5 gives "1234.50", with no group separator.
            return value.ToString("0.00", CultureInfo.InvariantCulture.NumberFormat);
        }
        public static string FormatFloat(float value)
        {
            return value.ToString("0.00", CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatShort(short value)
        {
            // "D" gives plain digits with a leading minus for negatives, so -42 gives "-42".
            return value.ToString("D", CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatInt(int value)
        {
            return value.ToString("D", CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatLong(long value)
        {
            return value.ToString("D", CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatUShort(ushort value)
        {
            return value.ToString("D", CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatUInt(uint value)
        {
            return value.ToString("D", CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatULong(ulong value)
        {
            // The full ulong range prints exactly, for example 18446744073709551615.
            return value.ToString("D", CultureInfo.InvariantCulture.NumberFormat);
        }
    }
}
