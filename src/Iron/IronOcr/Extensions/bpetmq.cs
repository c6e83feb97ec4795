/*
 * Turns a loosely typed object into TNativeType by trying cases in order: an exact type match is
 * cast back, a string goes to ynityt, an int or double becomes a bpetxp when that is the target,
 * and everything else goes to Convert.ChangeType with invariant culture.
 */
using System;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Converts loosely typed values into a requested type.
    /// </summary>
    internal static partial class bpetmq
    {
        /// <summary>
        /// Converts incoming value into the requested type.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The converted value.</returns>
        public static TNativeType ynitys<TNativeType>(object value)
        {
            if (value is not null)
            {
                var nat = typeof(TNativeType);
                // Runtime types must match exactly, so a subclass of TNativeType falls through to
                // the later cases.
                if (value.GetType() == nat)
                {
                    return (TNativeType)value;
                }
                if (value.GetType() == typeof(string))
                {
                    return ynityt<TNativeType>((string)value);
                }
                else if (nat == typeof(bpetxp))
                {
                    if (value.GetType() == typeof(int))
                    {
                        return (TNativeType)(object)new bpetxp((int)value);
                    }
                    else if (value.GetType() == typeof(double))
                    {
                        return (TNativeType)(object)new bpetxp((double)value);
                    }
                }
                return (TNativeType)Convert.ChangeType(value, typeof(TNativeType), System.Globalization.CultureInfo.InvariantCulture);
            }
            // Null input returns default, such as null or 0, without throwing.
            return default;
        }
    }
}
