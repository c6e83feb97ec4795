/*
 * Validates method arguments and throws the standard argument exceptions when a check fails. Each
 * check is a static method that takes the parameter name first, so the exception names the
 * argument. The null, string, array and stream checks call NotNull before looking at contents.
 * Thresholds come from bpeusp calls and messages from bpeuss.vskuhw.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.IO;

    internal static class ArgumentGuard {
        public static void IsTrue(string parameterName, bool condition, string message) {
            if (!condition) {
                throw new ArgumentException(message, parameterName);
            }
        }

        /// <summary>
        /// Throws ArgumentNullException carrying only the parameter name; the overload below also
        /// sets a message.
        /// </summary>
        public static void NotNull(string parameterName, [bpetxz] object value) {
            if (value == null) {
                throw new ArgumentNullException(parameterName);
            }
        }

        public static void NotNull(string parameterName, [bpetxz] object value, string message) {
            if (value == null) {
                throw new ArgumentNullException(parameterName, message);
            }
        }

        /// <summary>
        /// Runs NotNull first, so a null stream gets ArgumentNullException before any stream member
        /// is read.
        /// </summary>
        public static void NotEmptyStream(string parameterName, System.IO.Stream stream) {
            NotNull(parameterName, stream);
            // Length and Position throw NotSupportedException on non-seekable streams, so those
            // streams pass without the emptiness checks.
            if (!stream.CanSeek) {
                return;
            }
            if (stream.Length == 0L) {
                throw new ArgumentException(bpeuss.vskuhw("", 0xEC33), parameterName);
            }
            // A seekable stream that is not empty but has already been read to its end also fails,
            // because nothing would be left to read from its current position.
            if (stream.Position == stream.Length) {
                throw new ArgumentException(bpeuss.vskuhw("", 0xE87C), parameterName);
            }
        }

        public static void NotNullOrEmpty(string parameterName, [bpetxz] string value) {
            NotNull(parameterName, value);
            if (value.Length == 0) {
                throw new ArgumentException(bpeuss.vskuhw("", 0xF26D), parameterName);
            }
        }

        public static void NotNullOrEmpty(string parameterName, [bpetxz] System.Array value) {
            NotNull(parameterName, value);
            if (value.Length == 0) {
                throw new ArgumentException(bpeuss.vskuhw("", 0xF7FA), parameterName);
            }
        }

        public static void AtLeastMinimum(string parameterName, int value) {
            // The lower bound is the value returned by bpeusp.vskuhm(2); a value equal to it
            // passes, because the test is strict.
            if (value < bpeusp.vskuhm(2)) {
                throw new ArgumentException(bpeuss.vskuhw("", 0xE0A3), parameterName);
            }
        }

        public static void Positive(string parameterName, bpetxp value) {
            // Converts the bpetxp value to double through its explicit conversion before comparing
            // it to bpeusp.vskuhp(10).
            if ((double) value < bpeusp.vskuhp(10)) {
                throw new ArgumentException(bpeuss.vskuhw("", 0xE8D6), parameterName);
            }
        }

        public static void IndexInRange(string parameterName, int index, int count) {
            // The upper bound is exclusive: with count 3, index 3 throws, while the last valid
            // index is 2.
            if (index < bpeusp.vskuhm(2) || index >= count) {
                throw new ArgumentOutOfRangeException(parameterName);
            }
        }

        public static void ValueInRange(string parameterName, int minimum, int maximum, int value, string message) {
            // Both bounds are inclusive: with minimum 1 and maximum 10, the value 10 passes and 11
            // throws.
            if (value < minimum || value > maximum) {
                throw new ArgumentOutOfRangeException(parameterName, message);
            }
        }

        public static void ScaleInRange(string parameterName, bpetxp value) {
            double scale = (double) value;
            // Each end gets its own message, and values equal to either bound pass because both
            // tests are strict.
            if (scale < bpeusp.vskuhp(10)) {
                throw new ArgumentOutOfRangeException(parameterName, bpeuss.vskuhw("", 0xE2D8));
            }
            if (scale > bpeusp.vskuhp(17)) {
                throw new ArgumentOutOfRangeException(parameterName, bpeuss.vskuhw("", 0xF672));
            }
        }

        public static void IsFalse(string parameterName, bool condition, string message) {
            if (condition) {
                throw new ArgumentException(message, parameterName);
            }
        }
    }
}
