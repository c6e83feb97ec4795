/*
 * Shared internal helpers live here: argument and state checks that throw ArgumentException or
 * InvalidOperationException, a trace helper, culture-invariant number formatting, an EventArgs
 * type carrying a slice of a byte array, exception types for image and OCR failures, and a postfix
 * calculator. The types do not call one another. The exceptions are the assertions, which read
 * their message text from CommonLocalized, and the formatter, which reads its patterns from it.
 * BytePayload holds a reference to the caller's array instead of its own copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Xml.XPath;
using System.Globalization;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace IronOcr.Extensions
{
    /// <summary>
    /// In each Assert overload the first argument becomes the exception's parameter name, not its
    /// message text, and the check throws only when the condition is false.
    /// </summary>
    internal static class Assertion
    {
        #region Internal methods

        /// <summary>
        /// Throws with an empty message, so only the parameter name identifies the failure.
        /// </summary>
        [DebuggerHidden]
        internal static void Assert(string message, bool condition)
        {
            if (!condition)
                throw new ArgumentException(string.Empty, message);
        }

        [DebuggerHidden]
        internal static void Assert(string message, bool condition, string msg)
        {
            if (!condition)
                throw new ArgumentException(msg, message);
        }

        /// <summary>
        /// The message is built with string.Format only on failure, so a bad format string or
        /// argument list is not noticed until a check fails.
        /// </summary>
        [DebuggerHidden]
        internal static void Assert(string message, bool condition, string format, params object[] args)
        {
            if (!condition)
                throw new ArgumentException(string.Format(format, args), message);
        }

        /// <summary>
        /// Throws when value is null; the message argument is not passed on, and the exception text
        /// comes from formatting the CommonLocalized string.
        /// </summary>
        [DebuggerHidden]
        internal static void AssertNotNull(string message, object value)
        {
            if (value == null)
                throw new ArgumentException(string.Format(CommonLocalized.YouCannotPassNullAsParameterValue, value));
        }

        [DebuggerHidden]
        internal static void AssertNotEmpty(string message, string value)
        {
            // Null is checked first so the Length read below cannot throw NullReferenceException;
            // a null string therefore gets the ArgumentException from AssertNotNull instead.
            AssertNotNull(message, value);

            if (value.Length == 0)
                throw new ArgumentException(string.Format(CommonLocalized.CannotBeEmptyFormatString, message), message);
        }

        /// <summary>
        /// Unlike the others, this reports a state problem rather than a bad argument, throwing
        /// InvalidOperationException with the formatted text.
        /// </summary>
        [DebuggerHidden]
        internal static void AssertOperation(bool condition, string format, params object[] args)
        {
            if (!condition)
                throw new InvalidOperationException(string.Format(format, args));
        }

        #endregion Internal methods
    }

    internal static class Trace
    {
        static readonly System.Diagnostics.TraceSource traceSource = new System.Diagnostics.TraceSource(CommonLocalized.IronXL);

        public static void TraceVerbose(string format, params object[] args)
        {
        }

        public static void TraceInformation(string format, params object[] args)
        {
        }

        public static void TraceError(string format, params object[] args)
        {
        }
    }

    /// <summary>
    /// Each overload formats with the invariant culture's number format, so separators stay the
    /// same whatever the current thread culture; the pattern for each type comes from
    /// CommonLocalized.
    /// </summary>
    internal static class SimpleStringFormatter
    {
        public static string FormatSimpleString(bool x)
        {
            // Bool values skip number formatting and map to one of two CommonLocalized strings.
            return x ? CommonLocalized.BoolTrue : CommonLocalized.BoolFalse;
        }

        public static string FormatSimpleString(decimal x)
        {
            return x.ToString(CommonLocalized.DecimalFormatString, CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatSimpleString(double x)
        {
            return x.ToString(CommonLocalized.DoubleFormatString, CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatSimpleString(float x)
        {
            return x.ToString(CommonLocalized.FloatFormatString, CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatSimpleString(short x)
        {
            return x.ToString(CommonLocalized.Int16FormatString, CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatSimpleString(int x)
        {
            return x.ToString(CommonLocalized.Int32FormatString, CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatSimpleString(long x)
        {
            return x.ToString(CommonLocalized.Int64FormatString, CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatSimpleString(ushort x)
        {
            return x.ToString(CommonLocalized.UInt16FormatString, CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatSimpleString(uint x)
        {
            return x.ToString(CommonLocalized.UInt32FormatString, CultureInfo.InvariantCulture.NumberFormat);
        }

        public static string FormatSimpleString(ulong x)
        {
            return x.ToString(CommonLocalized.UInt64FormatString, CultureInfo.InvariantCulture.NumberFormat);
        }
    }

    /// <summary>
    /// Event arguments contain byte array
    /// </summary>
    internal sealed class BytePayload : EventArgs
    {
        #region Instantiation
        /// <summary>
        /// Instantiate new instance with byte array and offset information
        /// </summary>
        /// <param name="data">Byte array</param>
        public BytePayload(byte[] data)
        {
            // The array is stored by reference, so later writes by the caller show through AsBytes
            // and AsHex; a null array throws here when Length is read.
            _data = data;
            _offset = 0;
            _count = data.Length;
        }

        /// <summary>
        /// Instantiate new instance with byte array and offset information
        /// </summary>
        /// <param name="data">Byte array</param>
        /// <param name="offset">Offset into byte array</param>
        /// <param name="count">Byte count</param>
        public BytePayload(byte[] data, int offset, int count)
        {
            // No range check is made here; offset and count are only validated when AsBytes or
            // AsHex reads the array, which throws if offset plus count passes the array end.
            _data = data;
            _offset = offset;
            _count = count;
        }
        #endregion
        #region Public fields
        /// <summary>
        /// Count of bytes in this event
        /// </summary>
        public int ByteCount { get { return _count; } }
        #endregion
        #region Private instance fields
        readonly private byte[] _data;
        readonly private int _offset;
        readonly private int _count;
        #endregion
        #region Public instance methods

        /// <summary>
        /// Copy the bytes of this event into a new array
        /// </summary>
        /// <returns></returns>
        public byte[] AsBytes()
        {
            // Returns a fresh array of exactly count bytes, e.g. data {1,2,3,4}, offset 1, count 2
            // gives {2,3}; changing it does not affect the payload.
            byte[] result = new byte[_count];
            Array.Copy(_data, _offset, result, 0, _count);
            return result;
        }

        /// <summary>
        /// Convert byte array to hexadecimal string representation
        /// </summary>
        /// <returns></returns>
        public string AsHex()
        {
            // BitConverter.ToString writes upper-case hex pairs joined by hyphens, e.g. bytes
            // 0x0A,0xFF give "0A-FF"; a count of zero gives an empty string.
            return BitConverter.ToString(_data, _offset, _count);
        }
        #endregion
    }

    /// <summary>
    /// Exception thrown None supported images are processed.
    /// </summary>
    internal sealed class UnsupportedImageFormatException : Exception
    {
        internal UnsupportedImageFormatException(string message)
            : base(message) { }
    }

    /// <summary>
    /// Exception thrown for OCR process errors.
    /// </summary>
    internal sealed class HocrFailedException : Exception
    {
        internal HocrFailedException(string message)
            : base(message) { }
    }

    /// <summary>
    /// Exception thrown for Microsft OCR process errors.
    /// </summary>
    internal sealed class MicrosoftOcrFailedException : Exception
    {
        internal MicrosoftOcrFailedException(string message)
            : base(message) { }
    }

    /// <summary>
    /// Exception thrown for Microsft OCR licenses if usage capabilities have been exceeded.
    /// </summary>
    internal sealed class MicrosoftOcrLicenceExceededException : Exception
    {
        internal MicrosoftOcrLicenceExceededException(string message)
            : base(message) { }
    }

    /// <summary>
    /// Exception thrown to indicate a likeley issue with licening.
    /// </summary>
    internal sealed class OcrEngineDidNotRunException : Exception
    {
        internal OcrEngineDidNotRunException(string message)
            : base(message) { }
    }

    /// <summary>
    /// A simple stack calculator
    /// </summary>
    internal static class Calc
    {
        /// <summary>
        /// Calculates a series of space seperated variables.
        /// variables are referenced with an x in format x0, x1 ... x(n-1) where n is length of values array.
        /// </summary>
        /// <param name="equation">The equation.</param>
        /// <param name="values">The values.</param>
        /// <returns>Equation result as a double</returns>
        /// <exception cref="System.ArgumentException">
        /// The equation +
        /// or
        /// </exception>
        public static double Calculate(string equation, double[] values)
        {
            // Evaluates postfix (reverse Polish) notation. Tokens are split on single spaces only,
            // so two adjacent spaces yield an empty token and token[0] then throws
            // IndexOutOfRangeException; an empty or all-blank equation fails the same way.
            string[] tokens = equation.Trim().Split(' ');
            Stack stack = new Stack();

            foreach (var token in tokens)
            {
                // Tokens starting with a digit are parsed with the current culture; a leading
                // minus sign is not a digit, so "-2" falls into the operator branch and is
                // rejected.
                if (char.IsDigit(token[0]))
                    stack.Push(Double.Parse(token));
                else if (token[0] == 'x')
                    stack.Push(values[int.Parse(token.Substring(1))]);
                else
                {
                    // r is the top of the stack, the right-hand operand; popping an empty stack
                    // throws InvalidOperationException before the operator name is checked.
                    double r = (double)stack.Pop();

                    switch (token)
                    {
                        case "sqrt": stack.Push(Math.Sqrt(r)); break;
                        case "exp": stack.Push(Math.Exp(r)); break;
                        case "log": stack.Push(Math.Log(r)); break;
                        case "cos": stack.Push(Math.Cos(r)); break;
                        case "sin": stack.Push(Math.Sin(r)); break;
                        // The second pop is the left operand, so "10 2 div" gives 10 / 2 = 5.
                        // Trace of "x0 2 mul 1 add" with values {3}: push 3, push 2, mul gives 6,
                        // push 1, add gives 7.
                        case "div": stack.Push((double)stack.Pop() / r); break;
                        case "mul": stack.Push((double)stack.Pop() * r); break;
                        case "sub": stack.Push((double)stack.Pop() - r); break;
                        case "add": stack.Push((double)stack.Pop() + r); break;
                        default: throw new ArgumentException("The equation " + token);
                    }
                }
            }

            // Exactly one value must remain; "1 2" leaves two and is rejected even though every
            // token was valid.
            if (stack.Count != 1)
                throw new ArgumentException("The equation is invalid");

            return (double)stack.Pop();
        }
    }
}
