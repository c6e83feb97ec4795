using System;
using System.Collections.Generic;
using System.Globalization;

namespace IronOcr.Assets.Extensions
{
    internal static partial class EnumExtensions
    {
        /// <summary>
        ///     Converts an enum to a descriptive string
        /// </summary>
        /// <typeparam name="e"></typeparam>
        /// <param name="any_enum"></param>
        /// <returns>A readable string of the enum members contained in the value</returns>
        public static string ToFlagString<e>(e any_enum) where e : struct, IConvertible
        {
            var values = new List<string>();

            foreach (var member in Enum.GetValues(typeof(e)))
            {
                if (ContainsFlag(any_enum, (e) member))
                {
                    values.Add(Enum.GetName(typeof(e), member));
                }
            }
            return string.Join(" ", values.ToArray());
        }

        public static string GetName<e>(e enumValue) where e : struct, IConvertible
        {
            return Enum.GetName(typeof(e), enumValue);
        }

        /// <summary>
        ///     Tests if a enum contains a specific value
        /// </summary>
        /// <typeparam name="e"></typeparam>
        /// <param name="any_enum"></param>
        /// <param name="enumValue"></param>
        /// <returns>True if any_enum contains value, otherwise false</returns>
        public static bool ContainsFlag<e>(e any_enum, e enumValue) where e : struct, IConvertible
        {
            var castValue = enumValue.ToUInt32(CultureInfo.InvariantCulture);
            return (any_enum.ToUInt32(CultureInfo.InvariantCulture) & castValue) == castValue;
        }

        public static e FromInt32<e>(int value, e defaultValue) where e : struct, IConvertible
        {
            var vr = defaultValue;
            foreach (var member in Enum.GetValues(typeof(e)))
            {
                if (value == ((e) member).ToInt32(CultureInfo.InvariantCulture))
                {
                    vr = (e) member;
                    break;
                }
            }

            return vr;
        }


        /// <summary>
        ///     Parses a enum type from a case insensitive string or returns a default if the string does not exist or cannot be
        ///     cast
        /// </summary>
        /// <typeparam name="e"></typeparam>
        /// <param name="namevalue"></param>
        /// <param name="defaultValue"></param>
        /// <returns>A value of the enum or the defaultValue</returns>
        public static e ParseOrDefault<e>(string namevalue, e defaultValue) where e : struct, IConvertible
        {
            if (!string.IsNullOrEmpty(namevalue))
            {
                var names = Enum.GetNames(typeof(e));
                foreach (var name in names)
                {
                    if (name.Equals(namevalue, StringComparison.CurrentCultureIgnoreCase))
                        return (e) Enum.Parse(typeof(e), name);
                }
            }

            return defaultValue;
        }


        public static e? ParseOrNull<e>(string v) where e : struct, IConvertible
        {
            var names = Enum.GetNames(typeof(e));
            for (var vr = 0; vr < names.Length; vr += 1)
            {
                var name = names[vr];
                if (name.Equals(v, StringComparison.CurrentCultureIgnoreCase))
                    return (e) Enum.Parse(typeof(e), name);
            }

            return null;
        }

        public static e FromUInt16<e>(ushort value, e defaultValue) where e : struct, IConvertible
        {
            var vr = defaultValue;
            foreach (var member in Enum.GetValues(typeof(e)))
            {
                if (value == ((e) member).ToUInt16(CultureInfo.InvariantCulture))
                {
                    vr = (e) member;
                    break;
                }
            }

            return vr;
        }

        /// <summary>Converts string text into an Enum based on case insensitive matching text</summary>
        /// <param name="enumType" type="System.Type">
        ///     <para>The enum type to return.</para>
        /// </param>
        /// <param name="value" type="string">
        ///     <para>A valid enum string that needs conversion.</para>
        /// </param>
        /// <returns>Returns an Enum of type that matches “value”, or null if none matches.</returns>
        public static object ParseIgnoreCase(Type enumType, string value)
        {
            foreach (var enumValue in Enum.GetNames(enumType))
            {
                if (enumValue.Equals(value, StringComparison.CurrentCultureIgnoreCase))
                    return Enum.Parse(enumType, enumValue);
            }

            return null;
        }
    }
}
