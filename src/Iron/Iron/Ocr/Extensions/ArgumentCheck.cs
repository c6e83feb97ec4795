using System;
using System.Diagnostics;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Argument guards for public entry points; each throws only when its check fails and returns
    /// without side effects otherwise.
    /// </summary>
    internal static class ArgumentCheck
    {
        [DebuggerHidden]
        public static void Requires(string argName, bool condition)
        {
            // The exception message is empty, so only the parameter name identifies the failing
            // argument.
            if (!condition)
                throw new ArgumentException(string.Empty, argName);
        }

        [DebuggerHidden]
        public static void Requires(string argName, bool condition, string message)
        {
            if (!condition)
                throw new ArgumentException(message, argName);
        }

        /// <summary>
        /// The format string is only expanded when the condition fails, so callers pay no
        /// formatting cost on success.
        /// </summary>
        [DebuggerHidden]
        public static void Requires(string argName, bool condition, string format, params object[] args)
        {
            if (!condition)
                throw new ArgumentException(string.Format(format, args), argName);
        }

        /// <summary>
        ///     Throws if the argument is <c>null</c>.
        /// </summary>
        /// <param name="argName">Name of the argument</param>
        /// <param name="argValue">Object referenced by the parameter.</param>
        /// <exception cref="ArgumentException"><c>argValue</c> is <c>null</c></exception>
        [DebuggerHidden]
        public static void NotNull(string argName, object argValue)
        {
            // The argument name goes into the message text only; ParamName on the thrown exception
            // stays unset here, unlike NotNullOrEmpty.
            if (argValue == null)
                throw new ArgumentException(string.Format(xjirwl.pdciqh(17572), argName));
        }

        /// <summary>
        ///     Throws if the argument is <c>null</c> or empty string.
        /// </summary>
        /// <param name="argValue">String related to the argument.</param>
        /// <param name="argName">Name of the argument.</param>
        /// <exception cref="ArgumentException"><c>argValue</c> is <c>null</c> or <see cref="string.Empty" />.</exception>
        [DebuggerHidden]
        public static void NotNullOrEmpty(string argName, string argValue)
        {
            // Must run before the length test, otherwise a null string would throw
            // NullReferenceException instead of ArgumentException.
            NotNull(argName, argValue);

            if (argValue.Length == 0)
                throw new ArgumentException(string.Format(xjirwl.pdciqh(17545), argName), argName);
        }

        /// <summary>
        ///     Throws an <see cref="InvalidOperationException" /> if the specified predicate evaluates to <c>false</c>.
        /// </summary>
        /// <param name="predicate">The predicate to evaluate.</param>
        /// <param name="message">The message to include in the thrown exception, if any.</param>
        /// <param name="messageArgs">Arguments to be subsituted, if any, into the exception message.</param>
        [DebuggerHidden]
        public static void ValidOperation(bool predicate, string message, params object[] messageArgs)
        {
            // string.Format runs even when messageArgs is empty, so a message with literal braces
            // must escape them.
            if (!predicate)
                throw new InvalidOperationException(string.Format(message, messageArgs));
        }
    }
}
