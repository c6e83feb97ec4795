using System;
using System.Diagnostics;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Extension methods for Arguments and Errors
    /// </summary>
    internal static class ArgumentsAndErrors
    {
        #region Default - no message version

        /// <summary>
        /// Validates a specified parameter.  If validation fails, this method will throw an ArgumentException.
        /// </summary>
        /// <param name="parameterName">The name of the parameter to use in the ArgumentException message.</param>
        /// <param name="validationExpression">The expression to validate.</param>
        [DebuggerHidden]
        public static void Validate(string parameterName, bool validationExpression)
        {
            // An empty message is passed, so the exception carries only the parameter name and the
            // framework's default text.
            if (!validationExpression)
            {
                throw new ArgumentException(String.Empty, parameterName);
            }
        }

        #endregion

        #region Overload - custom message that doesn't require formatting

        /// <summary>
        /// Validates a specified parameter.  If validation fails, this method will throw an ArgumentException.
        /// </summary>
        /// <param name="parameterName">The name of the parameter to use in the ArgumentException message.</param>
        /// <param name="validationExpression">The expression to validate.</param>
        /// <param name="message">The message for the exception.</param>
        [DebuggerHidden]
        public static void Validate(string parameterName, bool validationExpression, string message)
        {
            // Unlike ValidateArgumentNotNull, this keeps parameterName in
            // ArgumentException.ParamName, so callers can read which argument failed.
            if (!validationExpression)
            {
                throw new ArgumentException(message, parameterName);
            }
        }

        #endregion

        #region Overload - custom message that DOES require formatting

        /// <summary>
        /// Validates a specified parameter.  If validation fails, this method will throw an ArgumentException.
        /// </summary>
        /// <param name="parameterName">The name of the parameter to use in the ArgumentException message.</param>
        /// <param name="validationExpression">The expression to validate.</param>
        /// <param name="message">The message for the exception.</param>
        [DebuggerHidden]
        public static void Validate(string parameterName, bool validationExpression, string message, params object[] args)
        {
            if (!validationExpression)
            {
                // The message is formatted only on failure, so passing checks pay no formatting
                // cost. A message with more placeholders than args throws FormatException instead
                // of ArgumentException.
                throw new ArgumentException(string.Format(message, args), parameterName);
            }
        }

        #endregion

        #region Validate argument non null / empty

        /// <summary>
        /// Validates that the specified parameter is non-null.  If validation fails, this method will throw an ArgumentException.
        /// </summary>
        /// <param name="parameterName">The name of the parameter to use in the ArgumentException message.</param>
        /// <param name="target">The object reference.</param>
        [DebuggerHidden]
        public static void ValidateArgumentNotNull(string parameterName, object target)
        {
            // This throws ArgumentException rather than ArgumentNullException. The name only goes
            // into the formatted message, and ParamName stays null.
            if (target == null)
            {
                throw new ArgumentException(string.Format(EncodedStrings.Get(51563), parameterName));
            }
        }

        /// <summary>
        /// Validates that the specified parameter is not null or Empty.  If validation fails, this method will throw an ArgumentException.
        /// </summary>
        /// <param name="paramName">The name of the parameter to use in the ArgumentException message.</param>
        /// <param name="target">The string reference.</param>
        [DebuggerHidden]
        public static void ValidateArgumentNotEmpty(string paramName, string target)
        {
            // The null check has to come first, or target.Length below would throw
            // NullReferenceException for a null string.
            ValidateArgumentNotNull(paramName, target);
            // Only zero length fails here. A string of just whitespace passes.
            if (target.Length == 0)
            {
                throw new ArgumentException(string.Format(EncodedStrings.Get(51508), paramName), paramName);
            }
        }

        #endregion

        /// <summary>
        /// Throws an InvalidOperationException unless the supplied condition is 'true'.  The exception message is built with String.Format.
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="exceptionMessage"></param>
        [DebuggerHidden]
        public static void ValidateStateCondition(bool condition, string exceptionMessage, params object[] formatParameters)
        {
            // The message is formatted only when the condition is false. This check is for object
            // state rather than arguments, so it raises InvalidOperationException.
            if (!condition)
                throw new InvalidOperationException(String.Format(exceptionMessage, formatParameters));
        }
    }
}
