/*
 * Converts between enum values, their numbers and their names through reflection over the declared
 * members. The numeric lookups scan Enum.GetValues and the name lookups scan Enum.GetNames. Both
 * return the first declared member that matches. When nothing matches, the generic lookups return
 * a caller-supplied default, a null nullable, or a null object. Flag tests go through IConvertible
 * by converting both operands to uint.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.CompilerServices;

    internal static class EnumExtensions {
        /// <summary>
        /// Tests every declared member with HasFlag and joins the matching names. For an enum with
        /// None = 0, A = 1 and B = 2, the value 3 yields None, A and B, because a zero member
        /// matches any value.
        /// </summary>
        public static string GetFlagNames<TEnum>(TEnum value) where TEnum: struct, IConvertible {
            List<string> names = new List<string>();
            foreach (TEnum flag in Enum.GetValues(typeof(TEnum))) {
                if (HasFlag<TEnum>(value, flag)) {
                    names.Add(Enum.GetName(typeof(TEnum), flag));
                }
            }
            return string.Join(bpeuss.vskuhw("", 0xE361), names.ToArray());
        }

        public static string GetName<TEnum>(TEnum value) where TEnum: struct, IConvertible {
            return Enum.GetName(typeof(TEnum), value);
        }

        public static bool HasFlag<TEnum>(TEnum value, TEnum flag) where TEnum: struct, IConvertible {
            // A flag matches only when all of its bits are set: value 5 with flag 4 gives 5 & 4 =
            // 4, a match; with flag 6 it gives 4, which differs from 6.
            uint flagBits = flag.ToUInt32(CultureInfo.InvariantCulture);
            return ((value.ToUInt32(CultureInfo.InvariantCulture) & flagBits) == flagBits);
        }

        public static TEnum FromInt32<TEnum>(int number, TEnum defaultValue) where TEnum: struct, IConvertible {
            // Returns the first declared member whose Int32 conversion equals number, and
            // defaultValue when none does.
            foreach (TEnum candidate in Enum.GetValues(typeof(TEnum))) {
                if (number == candidate.ToInt32(CultureInfo.InvariantCulture)) {
                    return candidate;
                }
            }
            return defaultValue;
        }

        public static TEnum ParseName<TEnum>(string name, TEnum defaultValue) where TEnum: struct, IConvertible {
            // Null or empty input returns defaultValue without scanning.
            if (string.IsNullOrEmpty(name)) {
                return defaultValue;
            }
            string[] names = Enum.GetNames(typeof(TEnum));
            for (int index = bpeusp.vskuhm(2); index < names.Length; index += bpeusp.vskuhm(0)) {
                string candidate = names[index];
                if (candidate.Equals(name, (StringComparison) bpeusp.vskuhm(6))) {
                    // Parses the declared spelling rather than the input, so the result does not
                    // depend on how the caller cased or spelled a matching name.
                    return (TEnum) Enum.Parse(typeof(TEnum), candidate);
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Unlike ParseName, this does no null or empty check first. A miss gives a null nullable
        /// instead of a default value.
        /// </summary>
        public static TEnum? TryParseName<TEnum>(string name) where TEnum: struct, IConvertible {
            string[] names = Enum.GetNames(typeof(TEnum));
            for (int index = bpeusp.vskuhm(2); index < names.Length; index += bpeusp.vskuhm(0)) {
                string candidate = names[index];
                if (candidate.Equals(name, (StringComparison) bpeusp.vskuhm(6))) {
                    return (TEnum?) Enum.Parse(typeof(TEnum), candidate);
                }
            }
            return default(TEnum?);
        }

        public static TEnum FromUInt16<TEnum>(ushort number, TEnum defaultValue) where TEnum: struct, IConvertible {
            // Compares through ToUInt16, so a member whose value does not fit in 16 bits cannot be
            // returned from here.
            foreach (TEnum candidate in Enum.GetValues(typeof(TEnum))) {
                if (number == candidate.ToUInt16(CultureInfo.InvariantCulture)) {
                    return candidate;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Non-generic form for when the enum type is only known at run time. It returns the boxed
        /// member, or null when no name matches.
        /// </summary>
        public static object ParseName(Type enumType, string name) {
            string[] names = Enum.GetNames(enumType);
            for (int index = bpeusp.vskuhm(2); index < names.Length; index += bpeusp.vskuhm(0)) {
                string candidate = names[index];
                if (candidate.Equals(name, (StringComparison) bpeusp.vskuhm(6))) {
                    return Enum.Parse(enumType, candidate);
                }
            }
            return null;
        }
    }
}
