/*
 * Makes deep copies through reflection. luudin rejects a null source and then hands it to
 * CloneObject, which recurses through the value. Primitives, enums and strings are returned as
 * they are, and arrays are rebuilt element by element. Any other object is created with
 * Activator.CreateInstance and gets a cloned copy of each non-null field value.
 */
using System;
using IronOcr.Extensions;
namespace IronOcr.Extensions
{
	internal static class iodcpz
	{
		public static T luudin<T>(T source)
		{
			if ((object)source == null)
			{
				throw new System.ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61298), iodiil.agynah(1082)));
			}
			return (T)CloneObject((object)source);
		}
		private static object CloneObject(object source)
		{
			if (source == null)
			{
				return null;
			}
			System.Type type = source.GetType();
			if (type.IsPrimitive || type.IsEnum || type == typeof(string))
			{
				return source;
			}
			if (type.IsArray)
			{
				// The element type is found by removing a marker from the array's full type name
				// and resolving the rest with Type.GetType.
				System.Type elementType = System.Type.GetType(type.FullName.Replace(ioddbf.ucsqxp(iodiio.agynar("", 60726), iodiil.agynah(1083)), string.Empty));
				System.Array sourceArray = source as System.Array;
				System.Array copy = System.Array.CreateInstance(elementType, sourceArray.Length);
				for (int index = 0; index < sourceArray.Length; index++)
				{
					copy.SetValue(CloneObject(sourceArray.GetValue(index)), index);
				}
				return copy;
			}
			if (!type.IsClass && !type.IsValueType)
			{
				return source;
			}
			// A class needs a parameterless constructor here. Fields whose source value is null
			// are skipped, so they keep what that constructor set.
			object result = System.Activator.CreateInstance(source.GetType());
			System.Reflection.FieldInfo[] fields = type.GetFields((System.Reflection.BindingFlags)iodiil.agynah(127));
			for (int index = 0; index < fields.Length; index++)
			{
				System.Reflection.FieldInfo field = fields[index];
				object value = field.GetValue(source);
				if (value != null)
				{
					field.SetValue(result, CloneObject(value));
				}
			}
			return result;
		}
	}
}
