/*
 * Reflection lookups on Type and Enum values, exposed as extension methods: attribute retrieval,
 * generic and nullable checks, and embedded resource streams.
 */
using System;
using System.Reflection;
using System.IO;

namespace IronOcr.Assets.Extensions
{
    internal static class Extensions
    {
        public static TAttribute GetCustomAttribute<TAttribute>(this Type type) where TAttribute : Attribute
        {
            // Reads the attribute from the type's containing assembly rather than from the type
            // itself; with no match the [0] index throws IndexOutOfRangeException.
            return (TAttribute)type.Assembly
                .GetCustomAttributes(typeof(TAttribute), false)[0];
        }

        public static TAttribute[] GetCustomAttributes<TAttribute>(this Enum value) where TAttribute : Attribute
        {
            // A value whose ToString is not a declared member name, such as an undefined number
            // like 5, finds no field, so null is returned.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null) return null;
            return (TAttribute[])fi.GetCustomAttributes(typeof(TAttribute), false);
        }

        public static Type[] GenericTypeArguments(this Type type)
        {
            return type.GetGenericArguments();
        }

        public static Stream GetEmbeddedResourceStream(this Type type, string partialPath, string filename)
        {
            // The name is joined with a dot, so "Assets" and "eng.dat" look up "Assets.eng.dat";
            // an absent resource yields null.
            return type.Assembly.GetManifestResourceStream(partialPath + "." + filename);
        }

        public static bool IsEnum(this Type type)
        {
            return type.IsEnum;
        }

        public static bool IsGenericType(this Type type)
        {
            return type.IsGenericType;
        }

        public static bool IsNullableType(this Type type)
        {
            // True for Nullable<T> such as int?, false for plain int.
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }


        public static bool IsValueType(this Type type)
        {
            return type.IsValueType;
        }
    }
}
