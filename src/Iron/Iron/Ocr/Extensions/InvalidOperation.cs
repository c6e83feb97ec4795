/*
 * When the condition is false, throws InvalidOperationException with a message formatted from
 * format and args; formatting happens only then.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal static class InvalidOperation
    {
        [System.Diagnostics.DebuggerHidden]
        public static void IsTrue(bool argument, string format, params object[] args)
        {
            if (!argument)
            {
                throw new InvalidOperationException(string.Format(format, args));
            }
        }
    }
}
