/*
 * Produces a deep copy of an object graph through reflection. kfxfnx rejects null and hands off to
 * CloneObject, which recurses through the graph. Primitives, enums and strings are returned as
 * they are, and arrays are rebuilt element by element. Other objects are created fresh and have
 * their fields copied one by one.
 */
using System;
using System.Reflection;

namespace IronOcr.Extensions
{
    internal static class bpesea
    {
        public static b kfxfnx<b>(b source)
        {
            if ((object)source == null)
            {
                throw new ArgumentNullException(bpespg.pyapmn(
                    bpeuss.vskuhw("",
                        57755), bpeusp.vskuhm(887)));
            }

            return (b)CloneObject((object)source);
        }

        private static object CloneObject(object source)
        {
            if (source == null)
            {
                return null;
            }

            Type type = source.GetType();

            if (type.IsPrimitive || type.IsEnum || type == typeof(string))
            {
                return source;
            }

            if (type.IsArray)
            {
                // The element type is found by removing a text from the array type's full name and
                // resolving the rest with Type.GetType.
                Type elementType = Type.GetType(
                    type.FullName.Replace(bpespg.pyapmn(
                            bpeuss.vskuhw("",
                                61778),
                            bpeusp.vskuhm(888)),
                        string.Empty));
                Array array = source as Array;
                Array copy = Array.CreateInstance(elementType, array.Length);

                for (int index = 0; index < array.Length; index++)
                {
                    copy.SetValue(CloneObject(array.GetValue(index)), index);
                }

                return copy;
            }

            // Types that are neither classes nor value types are handed back unchanged rather than
            // copied.
            if (!type.IsClass && !type.IsValueType)
            {
                return source;
            }

            // For a class this needs a parameterless constructor; a value type gets a default
            // instance.
            object clone = Activator.CreateInstance(source.GetType());
            // The binding flags come from bpeusp.vskuhm and decide which fields get copied.
            FieldInfo[] fields = type.GetFields((BindingFlags)bpeusp.vskuhm(141));

            for (int index = 0; index < fields.Length; index++)
            {
                FieldInfo field = fields[index];
                object value = field.GetValue(source);
                // Null fields are skipped, so they keep the default value the new instance already
                // holds.
                if (value != null)
                {
                    field.SetValue(clone, CloneObject(value));
                }
            }

            return clone;
        }
    }
}
