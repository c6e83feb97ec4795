using System;
using System.IO;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Provides static methods for the working with paths, directories.
    /// </summary>
    internal static class io
    {
        /// <summary>
        /// Expands a "Home-Relative" path (i.e. <c>"~/images/sample.gif"</c>).
        /// </summary>
        /// <param name="self">The self-reference to the string expanding.</param>
        /// <returns>The path below the application base directory.</returns>
        public static string Expand(string self)
        {
            if (string.IsNullOrEmpty(self)) { return self; }
            if (self.Length < 3) { return self; }
            if (self[0] != '~') { return self; }
            return AppDomain.CurrentDomain.BaseDirectory + self.Substring(1);
        }
        /// <summary>
        /// Expands the specified path to a full path and ensures that the directory exists.
        /// </summary>
        /// <param name="path">The path to expand.</param>
        /// <returns>The expanded path.</returns>
        public static string ReadPath(string path)
        {
            Contract.NotnullOrEmpty("path", path);

            path = Expand(path);
            path = Path.GetFullPath(path);
            Contract.IsTrue("path", Directory.Exists(path), "The directory '" + path);
            return path;
        }
    }

    /// <summary>
    /// (IronOcr internal) Provides static methods for the working with <see cref="Enum"/>.
    /// </summary>
    internal static class enum_
    {
        public static string Join<TEnum>(TEnum value) where TEnum : struct, IConvertible
        {
            var names = new System.Collections.Generic.List<string>();
            foreach (TEnum item in Enum.GetValues(typeof(TEnum)))
                if (HasMask(value, item))
                    names.Add(ToString(item));
            return string.Join(", ", names.ToArray());
        }
        public static string ToString<TEnum>(TEnum value) where TEnum : struct, IConvertible
        {
            return Enum.GetName(typeof(TEnum), value);
        }
        public static bool HasMask<TEnum>(TEnum value, TEnum mask) where TEnum : struct, IConvertible
        {
            var num = mask.ToUInt32(System.Globalization.CultureInfo.InvariantCulture); return ((value.ToUInt32(System.Globalization.CultureInfo.InvariantCulture) & num) == num);
        }
        public static TEnum Parse<TEnum>(string value, TEnum defaultValue) where TEnum : struct, IConvertible
        {
            if (!string.IsNullOrEmpty(value))
                foreach (string curr in Enum.GetNames(typeof(TEnum)))
                    if (curr.Equals(value, StringComparison.OrdinalIgnoreCase))
                        return (TEnum)Enum.Parse(typeof(TEnum), curr);
            return defaultValue;
        }
        public static TEnum? TryParse<TEnum>(string value) where TEnum : struct, IConvertible
        {
            foreach (string curr in Enum.GetNames(typeof(TEnum)))
                if (curr.Equals(value, StringComparison.OrdinalIgnoreCase))
                    return (TEnum)Enum.Parse(typeof(TEnum), curr);
            return null;
        }
        public static object TryParse(Type enumType, string enumValue)
        {
            foreach (string curr in Enum.GetNames(enumType))
                if (curr.Equals(enumValue, StringComparison.OrdinalIgnoreCase))
                    return Enum.Parse(enumType, curr);
            return null;
        }
    }

    /// <summary>
    /// (IronOcr internal) Provides helper methods for argument validation.
    /// </summary>
    /// <remarks>
    /// This helper class contains many well known and useful parameter validation methods. For instance, you can use the method Contract.Notnull to check if the specified argument is null.
    /// </remarks>
    internal static class Contract
    {
        /// <summary>
        /// Ensures that the specified value is true.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="condition">The value to validate.</param>
        /// <param name="message">The message that is used within the exception thrown on invalid.</param>
        public static void IsTrue(string name, bool condition, string message)
        {
            if (condition != true) { throw new ArgumentException(message, name); }
        }
        /// <summary>
        /// Ensures that the specified value is an object reference.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="value">The value to validate.</param>
        public static void Notnull(string name, [access] object value)
        {
            if (value == null) { throw new ArgumentNullException(name); }
        }
        /// <summary>
        /// Ensures that the specified value is an object reference.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="value">The value to validate.</param>
        /// <param name="message">The message that is used within the exception thrown on invalid.</param>
        public static void Notnull(string name, [access] object value, string message)
        {
            if (value == null) { throw new ArgumentNullException(name, message); }
        }
        /// <summary>
        /// Ensures that the specified <see cref="Stream"/> is not null and has data in it.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="value">The value to validate.</param>
        public static void DataStream(string name, Stream value)
        {
            Notnull(name, value);
            if (value.CanSeek)
            {
                if (value.Length == 0)
                {
                    throw new ArgumentException("Data stream is empty (length is zero).", name);
                }
                if (value.Position == value.Length)
                {
                    throw new ArgumentException("Data stream has been read past the end (the position is on the end marker).", name);
                }
            }
        }
        /// <summary>
        /// Ensures that the specified value is an object reference and that it does not have a zero length.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="value">The value to validate.</param>
        public static void NotnullOrEmpty(string name, [access] string value)
        {
            Notnull(name, value);
            if (value.Length == 0)
            {
                throw new ArgumentException("Value cannot be an empty string.", name);
            }
        }
        /// <summary>
        /// Ensures that the specified value is an object reference and that it does not have zero length.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="value">The value to validate.</param>
        public static void NotnullOrEmpty(string name, [access] Array value)
        {
            Notnull(name, value);
            if (value.Length == 0)
            {
                throw new ArgumentException("Array cannot be empty.", name);
            }
        }
        /// <summary>
        /// Ensures that the specified value is greater than or equal to zero.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="value">The value to validate.</param>
        public static void GreaterThanOrEqualToZero(string name, int value)
        {
            if (value < 0) { throw new ArgumentException("The value must be greater than or equal to zero.", name); }
        }
        /// <summary>
        /// Ensures that the specified value is greater than or equal to zero.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="value">The value to validate.</param>
        public static void GreaterThanOrEqualToZero(string name, bpetxp value)
        {
            if ((double)value < 0.0) { throw new ArgumentException("The value must be greater than or equal to zero.", name); }
        }
        /// <summary>
        /// Ensures that the specified value is not negative and less than the specified end.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="value">The value to validate.</param>
        /// <param name="end">The end value that the specified value must be less than.</param>
        public static void Inrange(string name, int value, int end)
        {
            if (value < 0 || value >= end) { throw new ArgumentOutOfRangeException(name); }
        }
        /// <summary>
        /// Ensures that the specified value falls within the specified range.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="start">The start value that the specified value must be greater than or equal to.</param>
        /// <param name="end">The end value that the specified value must be less than or equal to.</param>
        /// <param name="value">The value to validate.</param>
        /// <param name="message">The message that is used within the exception thrown on invalid.</param>
        public static void Inrange(string name, int start, int end, int value, string message)
        {
            if (value < start || value > end) { throw new ArgumentOutOfRangeException(name, message); }
        }
        /// <summary>
        /// Ensures that the specified value is not negative and does not exceed the maximum.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="value">The value to validate.</param>
        public static void Inrange(string name, bpetxp value)
        {
            double number = (double)value;
            if (number < 0.0)
            {
                throw new ArgumentOutOfRangeException(name, "Must be greater than or equal to 0.");
            }
            if (number > 1.7976931348623157E+308)
            {
                throw new ArgumentOutOfRangeException(name, "Must be less than or equal to Double.MaxValue");
            }
        }
        /// <summary>
        /// Ensures that the specified condition is false.
        /// </summary>
        /// <param name="name">The name of the parameter to validate.</param>
        /// <param name="condition">The condition to validate.</param>
        /// <param name="message">The message that is used within the exception thrown on unaccepted.</param>
        public static void Accepts(string name, bool condition, string message)
        {
            if (condition)
            {
                throw new ArgumentException(message, name);
            }
        }

    }

    /// <summary>
    /// (IronOcr internal) Provides CLR reflection helpers.
    /// </summary>
    internal static class refl
    {
        /// <summary>
        /// Returns the custom attribute of the specified type applied to the assembly of the specified type.
        /// </summary>
        /// <typeparam name="TAttribute">The type of the custom attribute to return.</typeparam>
        /// <param name="self">The type whose assembly is inspected.</param>
        /// <returns>The first custom attribute that is applied to the assembly that matches the specified type.</returns>
        public static TAttribute GetAttributeFrom<TAttribute>(Type self) where TAttribute : Attribute
        {
            return (TAttribute)self.Assembly.GetCustomAttributes(typeof(TAttribute), true)[0];
        }
        /// <summary>
        /// Returns the custom attributes of the specified type applied to the field of the specified enum value.
        /// </summary>
        /// <typeparam name="TAttribute">The type of the custom attribute to return.</typeparam>
        /// <param name="self">The enum value whose field is inspected.</param>
        /// <returns>All custom attributes that are applied to the field that match the specified type.</returns>
        public static TAttribute[] GetAttributes<TAttribute>(Enum self) where TAttribute : Attribute
        {
            var finfo = self.GetType().GetField(self.ToString());
            switch ((finfo != null))
            {
                case true:
                    break;
                default:
                    return null;
            }
            return (TAttribute[])finfo.GetCustomAttributes(typeof(TAttribute), false);
        }

        /// <summary>
        /// Gets the generic arguments.
        /// </summary>
        /// <param name="self">The self.</param>
        public static Type[] GetGenericArguments(Type self)
        {
            return self.GetGenericArguments();
        }
        /// <summary>
        /// Gets the manifest resource stream.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <param name="nameSpace">The name space.</param>
        /// <param name="name">The name.</param>
        public static Stream GetManifestResourceStream(Type self, string nameSpace, string name)
        {
            return self.Assembly.GetManifestResourceStream(nameSpace + "." + name);
        }
        /// <summary>
        /// Determines whether the specified type is enum.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>
        ///   <c>true</c> if the specified type is enum; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsEnum(Type self)
        {
            return self.IsEnum;
        }
        /// <summary>
        /// Determines whether the specified type is generic.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>
        ///   <c>true</c> if the specified type is generic; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsGenericType(Type self)
        {
            return self.IsGenericType;
        }
        /// <summary>
        /// Determines whether the specified type is nullable.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>
        ///   <c>true</c> if the specified type is nullable; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNullable(Type self)
        {
            return self.IsGenericType && self.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
        /// <summary>
        /// Determines whether the specified type is value.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>
        ///   <c>true</c> if the specified type is value; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsValueType(Type self)
        {
            return self.IsValueType;
        }
    }
    /// <summary>
    /// (IronOcr internal) Marks a parameter that the method checks for null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    sealed class access : Attribute
    {
    }
}
