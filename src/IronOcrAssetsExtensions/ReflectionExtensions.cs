using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace IronOcr.Assets.Extensions
{
    /// <summary>
    /// Some ad-hoc methods to ease some reflection operations.
    /// </summary>
    internal static class ReflectionExtensions
    {
        /// <summary>
        /// Gets an <see cref="Attribute"/> from the <see cref="Assembly"/> of specified <see cref="Type"/>.
        /// </summary>
        /// <remarks></remarks>
        public static T GetAssemblyAttribute<T>(Type type) where T : Attribute
        {
            object[] attributes = type.Assembly.GetCustomAttributes(typeof(T), false);
            return (T)attributes[0];
        }
        /// <summary>
        /// Gets an <see cref="Attribute"/> from the specified <see cref="FieldInfo"/>.
        /// </summary>
        /// <remarks></remarks>
        public static T[] GetAttributes<T>(this Enum type) where T : Attribute
        {
            System.Reflection.FieldInfo fi = type.GetType().GetField(type.ToString());

            if (fi == null)
                return null;

            return (T[])fi.GetCustomAttributes(typeof(T), false);
        }
        /// <summary>
        /// Enumerates the type arguments of a generic type.
        /// </summary>
        /// <remarks></remarks>
        /// <param name="type">This generic type of class.</param>
        /// <returns>An array containing the <see cref="Type"/> arguments for each generic type.</returns>
        public static Type[] GetGenericArguments(this Type type)
        {
            return type.GetGenericArguments();
        }
        /// <summary>
        /// Returns a <see cref="System.IO.Stream"/> that points to an embededded (assembly manifest) resource.
        /// </summary>
        /// <param name="relativePath">the full path to the embedded resource, e.g. "dir/subfolder/file.txt".</param>
        /// <remarks></remarks>
        public static System.IO.Stream GetResourceStream(Type type, string assemblyName, string relativePath)
        {
            return type.Assembly.GetManifestResourceStream(assemblyName + "." + relativePath);
        }
        /// <summary>
        /// Determines if <paramref name="type"/> is an enum.
        /// </summary>
        /// <remarks></remarks>
        public static bool IsEnum(this Type type)
        {
            return type.IsEnum;
        }
        /// <summary>
        /// Determines whether the <paramref name="type"/> is a generic type.
        /// </summary>
        /// <remarks></remarks>
        public static bool IsGenericType(this Type type)
        {
            return type.IsGenericType;
        }
        /// <summary>
        /// Identifies nullables.
        /// </summary>
        /// <remarks></remarks>
        public static bool IsNullable(this Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
        /// <summary>
        /// Determines whether this <paramref name="type"/> is a value type.
        /// </summary>
        /// <remarks></remarks>
        public static bool IsValueType(this Type type)
        {
            return type.IsValueType;
        }
    }
}
