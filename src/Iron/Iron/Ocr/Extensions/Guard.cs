using System;
using System.Diagnostics;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A useful set of methods to check
    /// conditions and throw exceptions.
    /// </summary>
    internal static class Guard
    {
        /// <summary>
        /// Checks if a condition holds, and throws an ArgumentException when the condition
        /// is false.
        /// </summary>
        /// <param name="name">The name of the checked parameter.</param>
        /// <param name="condition">If set to <c>false</c>, an exception is thrown.</param>
        [DebuggerHidden]
        public static void AgainstArgument(string name, bool condition) {
            // The message is empty, so only the parameter name identifies which check failed.
            if (!condition)
                throw new ArgumentException(string.Empty, name);
        }

        /// <summary>
        /// Checks if a condition holds, and throws an ArgumentException with a custom message
        /// when the condition is false.
        /// </summary>
        /// <param name="name">The name of the checked parameter.</param>
        /// <param name="condition">If set to <c>false</c>, an exception is thrown.</param>
        /// <param name="message">The exception's message.</param>
        [DebuggerHidden]
        public static void AgainstArgument(string name, bool condition, string message) {
            if (!condition)
                throw new ArgumentException(message, name);
        }

        /// <summary>
        /// Checks if a condition holds, and throws an ArgumentException with a custom message
        /// when the condition is false.
        /// </summary>
        /// <param name="name">The name of the checked parameter.</param>
        /// <param name="condition">If set to <c>false</c>, an exception is thrown.</param>
        /// <param name="format">The exception's message format.</param>
        /// <param name="args">A list of custom parameters to use in the message format.</param>
        [DebuggerHidden]
        public static void AgainstArgument(string name, bool condition, string format, params object[] args) {
            // The message is formatted only when the check fails, so a passing check never formats
            // the arguments.
            if (!condition)
                throw new ArgumentException(string.Format(format, args), name);
        }

        /// <summary>
        /// Throws an ArgumentException if the specified input is null.
        /// </summary>
        /// <param name="name">The name of the parameter that will be null-checked.</param>
        /// <param name="input">The parameter that cannot be null.</param>
        [DebuggerHidden]
        public static void AgainstNull(string name, object input) {
            // This throws ArgumentException, not ArgumentNullException. The name appears only in
            // the message text, not in ParamName.
            if (input == null) { throw new ArgumentException(String.Format("Parameter '{0}' cannot be null.", name)); }
        }

        /// <summary>
        /// Throws an ArgumentException if the specified input is null or empty.
        /// </summary>
        /// <param name="name">The name of the parameter that will be null and empty-checked.</param>
        /// <param name="input">the input that cannot be null or empty.</param>
        [DebuggerHidden]
        public static void AgainstNullOrEmpty(string name, string input) {
            // The null check runs first, so input.Length below never sees null. A null input
            // reports "cannot be null", not "null or empty".
            AgainstNull(name, input);

            if (input.Length == 0) {
                throw new ArgumentException(String.Format("Parameter '{0}' cannot be null or empty.", name), name);
            }
        }

        /// <summary>
        /// Checks if a condition holds, and throws an InvalidOperationException with a custom message
        /// when the condition is false.
        /// </summary>
        /// <param name="condition">If set to <c>false</c>, an exception is thrown.</param>
        /// <param name="format">The exception's message format.</param>
        /// <param name="args">A list of custom parameters to use in the message format.</param>
        [DebuggerHidden]
        public static void AgainstInvalidOperation(bool condition, string format, params object[] args) {
            // Like AgainstArgument, the format is applied only on failure, but no parameter name
            // is attached.
            if (!condition) {
                throw new InvalidOperationException(string.Format(format, args));
            }
        }
    }
}
