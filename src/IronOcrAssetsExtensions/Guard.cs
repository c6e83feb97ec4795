using System.IO;

namespace IronOcr.Assets.Extensions
{
    internal static class Guard
    {
        /// <summary>
        ///     Validate if a condition is true
        /// </summary>
        /// <param name="paramName">Param name.</param>
        /// <param name="condition">The condition.</param>
        /// <param name="message">Message.</param>
        public static void Check(string paramName, bool condition, string message)
        {
            if (((condition ? 1 : 0)) == 0)
            {
                throw new System.ArgumentException(message, paramName);
            }
        }

        /// <summary>
        ///     Validate if an argument is not null
        /// </summary>
        /// <param name="paramName">Param name.</param>
        /// <param name="value">Value.</param>
        public static void Check(string paramName, [ValidatedNotNull] object value)
        {
            if (((value != null ? 1 : 0)) == 0)
            {
                throw new System.ArgumentNullException(paramName);
            }
        }

        /// <summary>
        ///     Validate if an argument is not null
        /// </summary>
        /// <param name="paramName">Param name.</param>
        /// <param name="value">Value.</param>
        /// <param name="message">Message.</param>
        public static void Check(string paramName, [ValidatedNotNull] object value, string message)
        {
            if (((value != null ? 1 : 0)) == 0)
            {
                throw new System.ArgumentNullException(paramName, message);
            }
        }

        /// <summary>
        ///     Validate that a stream is not null and, when it can seek,
        ///     is neither empty nor positioned at its end.
        /// </summary>
        /// <param name="paramName">Param name.</param>
        /// <param name="stream">The stream.</param>
        public static void Check(string paramName, Stream stream)
        {
            Check(paramName, (object) stream);

            if (!stream.CanSeek)
            {
                return;
            }

            if (stream.Length == 0L)
            {
                throw new System.ArgumentException(StringResources.Get("", 58061), paramName);
            }

            if (stream.Position == stream.Length)
            {
                throw new System.ArgumentException(StringResources.Get("", 60746), paramName);
            }
        }

        /// <summary>
        ///     Validate if an argument is not null and not an empty string
        /// </summary>
        /// <param name="paramName">Param name.</param>
        /// <param name="value">Value.</param>
        public static void Check(string paramName, [ValidatedNotNull] string value)
        {
            Check(paramName, (object) value);

            if (value.Length == 0)
            {
                throw new System.ArgumentException(StringResources.Get("", 62345), paramName);
            }
        }

        /// <summary>
        ///     Validate if an argument is not null and not an empty array
        /// </summary>
        /// <param name="paramName">Param name.</param>
        /// <param name="value">Value.</param>
        public static void Check(string paramName, [ValidatedNotNull] System.Array value)
        {
            Check(paramName, (object) value);

            if (value.Length == 0)
            {
                throw new System.ArgumentException(StringResources.Get("", 58709), paramName);
            }
        }

        /// <summary>
        ///     Validate an argument that should not be negative
        /// </summary>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="value">Value.</param>
        public static void Check(string paramName, int value)
        {
            if (value < 0)
            {
                throw new System.ArgumentException(StringResources.Get("", 60931), paramName);
            }
        }

        /// <summary>
        ///     Validate an argument that should not be negative
        /// </summary>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="value">Value.</param>
        public static void Check(string paramName, DoubleValue value)
        {
            if ((double) (double) value < 0.0)
            {
                throw new System.ArgumentException(StringResources.Get("", 59885), paramName);
            }
        }

        /// <summary>
        ///     Validates if a particular index is in the arrays bounds
        /// </summary>
        /// <param name="paramName">The name of the object being checked</param>
        /// <param name="index">The index value</param>
        /// <param name="length">The length of the array to check within the bounds of</param>
        public static void Check(string paramName, int index, int length)
        {
            if (index < 0 || index >= length)
                throw new System.ArgumentOutOfRangeException(paramName);
        }

        /// <summary>
        ///     Validates if a value lies between a minimum and a maximum, both inclusive
        /// </summary>
        /// <param name="paramName">Param name.</param>
        /// <param name="minimum">The smallest allowed value.</param>
        /// <param name="maximum">The largest allowed value.</param>
        /// <param name="value">Value.</param>
        /// <param name="message">Message.</param>
        public static void Check(string paramName, int minimum, int maximum, int value, string message)
        {
            if (value < minimum || value > maximum)
                throw new System.ArgumentOutOfRangeException(paramName, message);
        }

        /// <summary>
        ///     Validate an argument that should lie between 0 and 1
        /// </summary>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="value">Value.</param>
        public static void Verify(string paramName, DoubleValue value)
        {
            var number = (double) (double) value;
            if (number < 0.0)
            {
                throw new System.ArgumentOutOfRangeException(paramName, StringResources.Get("", 58744));
            }

            if (number > 1.0)
            {
                throw new System.ArgumentOutOfRangeException(paramName, StringResources.Get("", 57352));
            }
        }

        /// <summary>
        ///     Validate if a condition is true
        /// </summary>
        /// <param name="paramName">Param name.</param>
        /// <param name="condition">The condition.</param>
        /// <param name="message">Message.</param>
        public static void Verify(string paramName, bool condition, string message)
        {
            if (((condition ? 1 : 0)) == 0)
            {
                throw new System.ArgumentException(message, paramName);
            }
        }
    }
}
