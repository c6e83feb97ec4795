/*
 * Guard helpers that throw ArgumentException when a precondition fails. DebuggerHidden keeps the
 * debugger from stepping into them, so a break shows up at the caller. Messages are built only
 * when a check fails.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class Argument
    {
        [System.Diagnostics.DebuggerHidden]
        public static void IsTrue(string parameterName, bool argument)
        {
            // Throws with an empty message; the parameter name is carried in ParamName.
            if (!argument)
                throw new System.ArgumentException(string.Empty, parameterName);
        }

        [System.Diagnostics.DebuggerHidden]
        public static void IsTrue(string parameterName,
            bool argument, string message)
        {
            if (!argument)
                throw new System.ArgumentException(message, parameterName);
        }

        [System.Diagnostics.DebuggerHidden]
        public static void IsTrue(string parameterName,
            bool argument, string format, params object[] args)
        {
            // string.Format runs only on failure, so a passing check pays no formatting cost.
            if (!argument)
                throw new System.ArgumentException(string.Format(format, args), parameterName);
        }

        [System.Diagnostics.DebuggerHidden]
        public static void IsNotNull(string parameterName, object argument)
        {
            if (argument is null)
            {
                // The parameter name only goes into the message text; ParamName is left unset.
                throw new System.ArgumentException(string.Format(Strings.ArgumentNullException, parameterName));
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public static void IsNotNullOrEmpty(string parameterName, string? argument)
        {
            IsNotNull(parameterName, argument);
            // IsNotNull has already rejected null, so Length is never read on null; only ""
            // reaches this check.
            if (argument.Length == 0)
            {
                throw new ArgumentException(string.Format(Strings.ArgumentIsNullOrEmptyString, parameterName), parameterName);
            }
        }
    }
}
