namespace IronOcr.Extensions
{
    using System;
    using System.Globalization;

    /// <summary>
    /// A class containing methods used to convert some type of value to a some other type of value (potentially the same value).
    /// </summary>
    internal static partial class ValueConverter
    {
        /// <summary>
        /// Converts the given value to a value of the specified type.
        /// </summary>
        /// <typeparam name="TResult">The type to convert to.</typeparam>
        /// <param name="value">The value to convert.</param>
        /// <returns>A new value of type <typeparamref name="TResult"/></returns>
        public static TResult CastAs<TResult>(object value)
        {
            if (value is null)
            {
                return default(TResult);
            }

            Type resultType = typeof(TResult);

            if (value.GetType() == resultType)
            {
                return (TResult)value;
            }

            if (value.GetType() == typeof(string))
            {
                return ParseAs<TResult>((string)value);
            }

            if (resultType == typeof(TesseractOcrMeasurement))
            {
                if (value.GetType() == typeof(int))
                {
                    return (TResult)(object)new TesseractOcrMeasurement((int)value);
                }

                if (value.GetType() == typeof(double))
                {
                    return (TResult)(object)new TesseractOcrMeasurement((double)value);
                }
            }

            return (TResult)System.Convert.ChangeType(value, typeof(TResult), CultureInfo.InvariantCulture);
        }
    }
}
