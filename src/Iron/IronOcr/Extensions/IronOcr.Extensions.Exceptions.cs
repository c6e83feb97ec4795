/*
 * Three static helpers: Guard checks caller input and throws ArgumentException, or
 * InvalidOperationException for state checks, only when a condition fails; Trace offers tracing
 * entry points whose bodies are empty; InvariantFormat turns booleans and numeric primitives into
 * text with the invariant culture, so output does not vary with the machine's locale. The classes
 * share no state and need no call order.
 */
using System;
namespace IronOcr.Extensions
{
    internal static class Guard
    {
        /// <summary>
        /// This overload gives an empty message, so only paramName identifies the failing argument;
        /// the other overloads add a fixed or formatted message. string.Format runs only after a
        /// failure, but params arguments are still boxed into an array on every call.
        /// </summary>
        [System.Diagnostics.DebuggerHidden] public static void Require(string paramName, bool condition) { if (!condition) { throw new System.ArgumentException(string.Empty, paramName); } }
        [System.Diagnostics.DebuggerHidden] public static void Require(string paramName, bool condition, string message) { if (!condition) { throw new System.ArgumentException(message, paramName); } }
        [System.Diagnostics.DebuggerHidden] public static void Require(string paramName, bool condition, string format, params object[] args) { if (!condition) { throw new System.ArgumentException(string.Format(format, args), paramName); } }
        /// <summary>
        /// The parameter name goes only into the formatted message, not into
        /// ArgumentException.ParamName, whereas NotNullOrEmpty's empty check sets both.
        /// </summary>
        [System.Diagnostics.DebuggerHidden] public static void NotNull(string paramName, object value) { if (value == null) { throw new System.ArgumentException(string.Format(ugszat.ydkbow("", 63551), paramName)); } }
        /// <summary>
        /// NotNull runs first, so the Length read cannot meet a null string.
        /// </summary>
        [System.Diagnostics.DebuggerHidden] public static void NotNullOrEmpty(string paramName, string value) { NotNull(paramName, value); if (value.Length == 0) { throw new System.ArgumentException(string.Format(ugszat.ydkbow("", 57785), paramName), paramName); } }
        [System.Diagnostics.DebuggerHidden] public static void Operation(bool condition, string format, params object[] args) { if (!condition) { throw new System.InvalidOperationException(string.Format(format, args)); } }
    }
    internal static class Trace
    {
        static readonly System.Diagnostics.TraceSource Source = new System.Diagnostics.TraceSource(ugszat.ydkbow("", 58190));
        /// <summary>
        /// The bodies are empty: a call costs only evaluating its arguments, and nothing is written
        /// to Source.
        /// </summary>
        public static void TraceInformation(string format, params object[] args) { }
        public static void TraceWarning(string format, params object[] args) { }
        public static void TraceError(string format, params object[] args) { }
    }
    internal static class InvariantFormat
    {
        /// <summary>
        /// Each formatter pairs a fixed per-type format string with the invariant NumberFormat;
        /// false and true map to two fixed strings.
        /// </summary>
        public static string FormatBoolean(bool value) { if (!value) { return ugszat.ydkbow("", 61659); } return ugszat.ydkbow("", 58174); }
        public static string FormatDecimal(decimal value) { return value.ToString(ugszat.ydkbow("", 60776), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
        public static string FormatDouble(double value) { return value.ToString(ugszat.ydkbow("", 57434), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
        public static string FormatSingle(float value) { return value.ToString(ugszat.ydkbow("", 60413), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
        public static string FormatInt16(short value) { return value.ToString(ugszat.ydkbow("", 63135), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
        public static string FormatInt32(int value) { return value.ToString(ugszat.ydkbow("", 58966), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
        public static string FormatInt64(long value) { return value.ToString(ugszat.ydkbow("", 58094), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
        public static string FormatUInt16(ushort value) { return value.ToString(ugszat.ydkbow("", 57543), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
        public static string FormatUInt32(uint value) { return value.ToString(ugszat.ydkbow("", 63262), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
        public static string FormatUInt64(ulong value) { return value.ToString(ugszat.ydkbow("", 58260), System.Globalization.CultureInfo.InvariantCulture.NumberFormat); }
    }
}
