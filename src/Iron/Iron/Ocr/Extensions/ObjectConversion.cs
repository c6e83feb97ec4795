using System.Globalization;
using System.Runtime.CompilerServices;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Converts objects into invariant-culture strings.
    /// </summary>
    internal static class ObjectConversion
    {
        /// <summary>
        /// Converts an abstract object to a String
        /// </summary>
        /// <param name="rValue">Value to parse</param>
        /// <param name="val">The conversion of object to string</param>
        public static bool TryConvertToString(object rValue, out string val)
        {
            // Each primitive type is tested in turn and routed to its invariant overload. Types
            // not listed here, such as byte, sbyte and char, fall through to the failure branch.
            if (rValue is bool)
                val = ConvertToString((bool)rValue);
            else if (rValue is decimal)
                val = ConvertToString((decimal)rValue);
            else if (rValue is double)
                val = ConvertToString((double)rValue);
            else if (rValue is float)
                val = ConvertToString((float)rValue);
            else if (rValue is short)
                val = ConvertToString((short)rValue);
            else if (rValue is int)
                val = ConvertToString((int)rValue);
            else if (rValue is long)
                val = ConvertToString((long)rValue);
            else if (rValue is ushort)
                val = ConvertToString((ushort)rValue);
            else if (rValue is uint)
                val = ConvertToString((uint)rValue);
            else if (rValue is ulong)
                val = ConvertToString((ulong)rValue);
            else if (rValue is string)
                val = (string)rValue;
            else
            {
                // Null and any other type return false, with val set to null, so callers must
                // check the result before using val.
                val = null;
                return false;
            }

            // A string is returned as is, without copying or conversion.
            return true;
        }

        /// <summary>
        /// Converts a Boolean to a Parsable String
        /// </summary>
        /// <param name="rValue">The Value To Parse</param>
        public static string ConvertToString(bool rValue)
        {
            // Both literals come from the string table, so true and false always produce the same
            // two fixed strings whatever the culture.
            return rValue ? EncodedStrings.Get(51466) : EncodedStrings.Get(51468);
        }

        /// <summary>
        /// Converts a Decimal to a Parsable String
        /// </summary>
        /// <param name="rValue">The Value To Parse</param>
        public static string ConvertToString(decimal rValue)
        {
            // Every overload pairs a format string from the table with the invariant NumberFormat.
            // The decimal separator and the digits therefore don't depend on the thread's culture,
            // and the output can be parsed back with the invariant culture.
            return rValue.ToString(EncodedStrings.Get(51703), CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts a Double to a Parsable String
        /// </summary>
        /// <param name="rValue">The Value To Parse</param>
        public static string ConvertToString(double rValue)
        {
            // Double has its own format entry, separate from float and decimal, so each type can
            // be given the precision it needs.
            return rValue.ToString(EncodedStrings.Get(51697), CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts a Float to a Parsable String
        /// </summary>
        /// <param name="rValue">The Value To Parse</param>
        public static string ConvertToString(float rValue)
        {
            // Float uses a different table key from double, so changing one format doesn't affect
            // the other.
            return rValue.ToString(EncodedStrings.Get(51699), CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts a Short to a Parsable String
        /// </summary>
        /// <param name="rValue">The Value To Parse</param>
        public static string ConvertToString(short rValue)
        {
            return rValue.ToString(EncodedStrings.Get(51709), CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts an Integer to a Parsable String
        /// </summary>
        /// <param name="rValue">The Value To Parse</param>
        public static string ConvertToString(int rValue)
        {
            return rValue.ToString(EncodedStrings.Get(51711), CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts a Long to a Parsable String
        /// </summary>
        /// <param name="rValue">The Value To Parse</param>
        public static string ConvertToString(long rValue)
        {
            return rValue.ToString(EncodedStrings.Get(51705), CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts an Unsigned Short to a Parsable String
        /// </summary>
        /// <param name="rValue">The Value To Parse</param>
        public static string ConvertToString(ushort rValue)
        {
            return rValue.ToString(EncodedStrings.Get(51707), CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts an Unsigned Int to a Parsable String
        /// </summary>
        /// <param name="rValue">The Value To Parse</param>
        public static string ConvertToString(uint rValue)
        {
            return rValue.ToString(EncodedStrings.Get(51685), CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Converts an Unsigned Long to a Parsable String
        /// </summary>
        /// <param name="rValue">The Value To Parse</param>
        public static string ConvertToString(ulong rValue)
        {
            return rValue.ToString(EncodedStrings.Get(51687), CultureInfo.InvariantCulture.NumberFormat);
        }
    }
}
