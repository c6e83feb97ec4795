using System;
using System.IO;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Some ad-hoc methods to make runtime argument checking easier.
    /// </summary>
    internal static class ArgumentExtensions
    {
        /// <summary>
        /// Raises <see cref="ArgumentException"/> if <paramref name="expression"/> equals false.
        /// </summary>
        /// <remarks></remarks>
        public static void ThrowIfFalse(string parameterName, bool expression, string message)
        {
            if (!expression)
                throw new ArgumentException(message, parameterName);
        }
        /// <summary>
        /// Raises <see cref="ArgumentNullException"/> if <paramref name="argument"/> is null.
        /// </summary>
        /// <remarks></remarks>
        public static void ThrowIfNull(string parameterName, [IronOcr.Assets.Extensions.ArgValidation] object argument)
        {
            if (argument == null)
                throw new ArgumentNullException(parameterName);
        }
        /// <summary>
        /// Raises <see cref="ArgumentNullException"/> if <paramref name="argument"/> is null.
        /// </summary>
        /// <remarks></remarks>
        public static void ThrowIfNull(string parameterName, [IronOcr.Assets.Extensions.ArgValidation] object argument, string message)
        {
            if (argument == null)
                throw new ArgumentNullException(parameterName, message);
        }
        /// <summary>
        /// Raises <see cref="ArgumentException"/> if <paramref name="argument"/> is an empty stream.
        /// </summary>
        /// <remarks></remarks>
        public static void ThrowIfInvalidStream(string parameterName, Stream argument)
        {
            ThrowIfNull(parameterName, argument);

            // can't check an unseekable stream
            if (argument.CanSeek)
            {
                if (argument.Length == 0)
                    throw new ArgumentException("Stream has zero length", parameterName);

                if (argument.Position == argument.Length)
                    throw new ArgumentException("Stream is at end position", parameterName);
            }
        }
        /// <summary>
        /// Raises <see cref="ArgumentException"/> if <paramref name="argument"/> is an empty string.
        /// </summary>
        /// <remarks></remarks>
        public static void ThrowIfInvalidString(string parameterName, [IronOcr.Assets.Extensions.ArgValidation] string argument)
        {
            ThrowIfNull(parameterName, argument);
            
            if (argument.Length == 0)
                throw new ArgumentException("String is empty", parameterName);
        }
        /// <summary>
        /// Raises <see cref="ArgumentException"/> if <paramref name="argument"/> is an empty array.
        /// </summary>
        /// <remarks></remarks>
        public static void ThrowIfInvalidArray(string parameterName, [IronOcr.Assets.Extensions.ArgValidation] Array argument)
        {
            ThrowIfNull(parameterName, argument);
            if (argument.Length == 0)
                throw new ArgumentException("Array is empty", parameterName);
        }
        /// <summary>
        /// Raises <see cref="ArgumentException"/> if <paramref name="argument"/> is below the allowed minimum.
        /// </summary>
        /// <remarks></remarks>
        public static void ThrowForAllOrNoneDpiRange(string parameterName, TesseractDpiValue argument)
        {
            if ((double)argument < (double)TesseractDpi.Negative_100Dpi) throw new ArgumentException("Not valid Dpi value. You may use values >= 1 or 'positiveInfinity' and 'AllPagesDpiRange'.", parameterName);
        }
        /// <summary>
        /// Raises <see cref="ArgumentException"/> if <paramref name="argument"/> is less than 0.
        /// </summary>
        /// <remarks></remarks>
        public static void ThrowForAllOrNonePause(string parameterName, int argument)
        {
            if (argument < 0) throw new ArgumentException("Not valid Pause value. You may use values >= 0 or 'AllPages'.", parameterName);
        }
        /// <summary>
        /// Raises <see cref="ArgumentOutOfRangeException"/> if <paramref name="index"/> is negative or not less than <paramref name="count"/>.
        /// </summary>
        /// <param name="index">index to check</param>
        /// <param name="count">number of available items</param>
        /// <remarks></remarks>
        public static void ThrowIfNotWithinIndex(string parameterName, int index, int count)
        {
            if (index < 0 || index >= count)
                throw new ArgumentOutOfRangeException(parameterName);
        }
        /// <summary>
        /// Raises <see cref="ArgumentOutOfRangeException"/> if argument is out of range.
        /// </summary>
        /// <param name="minimum">minimum range</param>
        /// <param name="max">maximum range</param>
        /// <remarks></remarks>
        public static void ThrowIfNotWithinRange(string parameterName, int minimum, int max, int argument, string message)
        {
            // if between min and max then it isn't an error!
            if (argument < minimum || argument > max)
                throw new ArgumentOutOfRangeException(parameterName, message);
        }

        /// <summary>
        /// Raises <see cref="ArgumentOutOfRangeException"/> if <paramref name="argument"/> is outside the allowed range.
        /// </summary>
        /// <remarks></remarks>
        public static void ThrowForAllOrNoneRange(string parameterName, TesseractDpiValue argument)
        {
            double value = (double)argument;
            if (value < (double)TesseractDpi.Negative_100Dpi) throw new ArgumentOutOfRangeException(parameterName, "Not valid range value. You may use values >= 1 or 'positiveInfinity' and 'AllPagesRange'.");
            if (value > (double)TesseractDpi.Positive_100Dpi) throw new ArgumentOutOfRangeException(parameterName, "Not valid range value. The value exceeds the allowed maximum.");
        }
        /// <summary>
        /// Raises <see cref="ArgumentException"/> if <paramref name="expression"/> equals true.
        /// </summary>
        /// <remarks></remarks>
        public static void Throw(string parameterName, bool expression, string message)
        {
            if (expression)
                throw new ArgumentException(message, parameterName);
        }
    }
    /// <summary>
    /// Marks a parameter whose argument is checked at runtime.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    sealed class ArgValidation : Attribute
    {
    }
}
