/*
 * Deep-copies an object graph using reflection. The generic entry point rejects null and hands the
 * value to a recursive worker. Primitives, enums and strings are shared as they are, and arrays
 * are rebuilt element by element. For any other object, a fresh instance of the runtime type is
 * created, and every instance field on that type and on each base type is copied recursively.
 */
using System;
using System.Reflection;

namespace IronOcr.Assets.Extensions
{
    internal static class ObjectCloner
    {
        public static T DeepCopy<T>(T source)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));
            return (T)DeepCopy((object)source);
        }

        private static object DeepCopy(object value)
        {
            if (value == null) return null;
            Type runtimeType = value.GetType();
            Type type = runtimeType;
            if (type.IsPrimitive || type.IsEnum || type == typeof(string)) return value;
            if (type.IsArray)
            {
                Type elementType = type.GetElementType();
                Array source = value as Array;
                Array copy = Array.CreateInstance(elementType, source.Length);
                for (int index = 0; index < source.Length; index++) copy.SetValue(DeepCopy(source.GetValue(index)), index);
                return copy;
            }
            // Activator.CreateInstance needs a parameterless constructor on a class and throws
            // without one. Boxed structs always get their default value.
            if (type.IsClass || type.IsValueType)
            {
                object clone = Activator.CreateInstance(value.GetType());
                // DeclaredOnly, together with the walk up BaseType, reaches private fields of base
                // classes and lists each field once.
                for (Type current = type; current != null; current = current.BaseType)
                {
                    FieldInfo[] fields = current.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                    for (int index = 0; index < fields.Length; index++)
                    {
                        // Null fields are skipped, so the clone keeps whatever its constructor
                        // assigned there.
                        FieldInfo field = fields[index]; object fieldValue = field.GetValue(value); if (fieldValue != null) field.SetValue(clone, DeepCopy(fieldValue));
                    }
                }
                return clone;
            }
            return value;
        }
    }
}
