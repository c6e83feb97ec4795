/*
 * Defines the exception raised when an internal dependency cannot be found, built on
 * DependencyException, and a static helper that turns an integer into a negative code.
 */
namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// An exception thrown when an IronOCR internal dependency cannot be found.
    /// </summary>
    class DependencyNotFoundException : DependencyException
    {
        /// <inheritdoc cref="System.Exception(string)" />
        public DependencyNotFoundException(string message) : base(message)
        {
        }

        /// <inheritdoc cref="System.Exception(string,System.Exception)" />
        public DependencyNotFoundException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Shifts the input down by 78 and picks a result by offset; for example, 80 gives offset 2
        /// and returns -26.
        /// </summary>
        internal static int MapCode(int value)
        {
            int code;
            int input = value;
            code = input;
            // Offsets 5, 7, 10, 11, negative offsets and anything above 12 fall to default, so
            // they return -1 just like an input of 78.
            switch (code - 78)
            {
                case 2:
                    return -26;
                case 12:
                    return -28;
                case 4:
                    return -4;
                case 0:
                    return -1;
                case 1:
                    return -9;
                case 8:
                    return -22;
                case 6:
                    return -3;
                case 3:
                    return -13;
                case 9:
                    return -11;
                default:
                    return -1;
            }
        }
    }
}
