using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// real quick helper extension methods for enums
    /// </summary>
    internal static partial class EnumExtensions
    {
        /// <summary>
        /// Returns a space delimited sequence of words
        /// for an enum with flag-style attributes. Values returned
        /// from Enum.ToString() where the enumeration has the Flag
        /// attribute comma delimits each word. This means you have
        /// to strip the commas if you want to display the options
        /// as a single string
        /// </summary>
        /// <typeparam name="TEnum">enumumeration to process</typeparam>
        /// <param name="value"></param>
        /// <returns>names of the flags set in the value</returns>
        public static string ToFlagsString<TEnum>(this TEnum value) where TEnum : struct, IConvertible
        {
            var output = new List<string>();
            foreach (TEnum enumValue in Enum.GetValues(typeof(TEnum)))
            {
                if (value.IsSet(enumValue))
                {
                    output.Add(Enum.GetName(typeof(TEnum), enumValue));
                }

            }
            return String.Join(" ", output.ToArray());
        }

        /// <summary>
        /// Converts an enum into its string representation
        /// </summary>
        /// <typeparam name="TEnum">enum type</typeparam>
        /// <param name="value">the enum value to use</param>
        /// <returns>A string version of the enum </returns>
        public static string ToEnumString<TEnum>(this TEnum value) where TEnum : struct, IConvertible
        {
            return Enum.GetName(typeof(TEnum), value);
        }

        /// <summary>
        /// Sees if an enumeration has a specified flag value set
        /// </summary>
        /// <typeparam name="TEnum">enum type</typeparam>
        /// <param name="value"></param>
        /// <param name="test">flag value to test</param>
        /// <returns>true/false</returns>
        public static bool IsSet<TEnum>(this TEnum value, TEnum test) where TEnum : struct, IConvertible
        {
            uint flag = (uint)test.ToUInt32(CultureInfo.InvariantCulture);
            return (value.ToUInt32(CultureInfo.InvariantCulture) & flag) == flag;
        }

        /// <summary>
        /// Returns an enum value from an enum's integer value
        /// </summary>
        /// <typeparam name="TEnum">type of enum</typeparam>
        /// <param name="value">integer value of the enum</param>
        /// <param name="defaultEnumValue">what to return of no match</param>
        /// <returns>an enum of the appropriate type</returns>
        public static TEnum FromIntEnum<TEnum>(int value, TEnum defaultEnumValue) where TEnum : struct, IConvertible
        {
            TEnum returnValue = defaultEnumValue;

            foreach (TEnum enumValue in Enum.GetValues(typeof(TEnum)))
            {

                if (value == enumValue.ToInt32(CultureInfo.InvariantCulture))
                {
                    returnValue = enumValue;
                    break;
                }

            }
            return returnValue;
        }


        /// <summary>
        /// Returns the enum equivalent of the specified string by checking
        /// all Enum member names for a match
        /// </summary>
        /// <typeparam name="TEnum">Type of enum parse</typeparam>
        /// <param name="value"></param>
        /// <param name="defaultEnumValue"></param>
        /// <returns></returns>
        public static TEnum FromString<TEnum>(string value, TEnum defaultEnumValue) where TEnum : struct, IConvertible
        {
            if (string.IsNullOrEmpty(value))
                return defaultEnumValue;

            foreach (string name in Enum.GetNames(typeof(TEnum)))
            {
                if (name.Equals(value, StringComparison.OrdinalIgnoreCase))
                    return (TEnum)Enum.Parse(typeof(TEnum), name);
                
            }

            return defaultEnumValue;
        }


        /// <summary>
        /// Converts a string to an enumeration of the specified type
        /// If no match is made, it returns null
        /// </summary>
        /// <typeparam name="TEnum">Type of enum</typeparam>
        /// <param name="value">String value to convert</param>
        /// <returns></returns>
        public static TEnum? FromString<TEnum>(string value) where TEnum : struct, IConvertible
        {
            foreach (string name in Enum.GetNames(typeof(TEnum)))
            {
                if (name.Equals(value, StringComparison.OrdinalIgnoreCase)) 
                    return (TEnum)Enum.Parse(typeof(TEnum), name);

            }

            return null;
        }

        /// <summary>
        /// Converts a string of of the specified enumeration type
        /// </summary>
        /// <param name="enumType">Enum type expected</param>
        /// <param name="value">string value to convert</param>
        /// <returns>an enum of the appropriate type</returns>
        public static object FromString(Type enumType, string value)
        {

            foreach (String name in Enum.GetNames(enumType))
                if (name.Equals(value, StringComparison.OrdinalIgnoreCase))
                    return Enum.Parse(enumType, name);

            return null;
        }
    }
}
