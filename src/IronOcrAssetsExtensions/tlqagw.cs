/*
 * Converts a boxed value to T. Null gives default(T), an exact type match is cast directly,
 * strings go to the string overload, an int or double builds a tlqarv, and anything else goes
 * through Convert.ChangeType with the invariant culture.
 */
using System;
using System.Globalization;

namespace IronOcr.Assets.Extensions
{
	internal static partial class tlqagw
	{
		public static T ggghis<T>(object value)
		{
			T result;
			if (value == null)
			{
				result = default(T);
			}
			else
			{
				Type typeFromHandle = typeof(T);
				Type type = value.GetType();
				// Only an exact runtime type match takes this cast, so a derived type falls
				// through to the later branches.
				if (type == typeFromHandle)
				{
					result = (T)((object)value);
				}
				else if (type == typeof(string))
				{
					result = tlqagw.ggghis<T>((string)value);
				}
				else if (typeFromHandle == typeof(tlqarv) && type == typeof(int))
				{
					result = (T)((object)new tlqarv((int)value));
				}
				else if (typeFromHandle == typeof(tlqarv) && type == typeof(double))
				{
					result = (T)((object)new tlqarv((double)value));
				}
				else
				{
					// For example, a boxed int 3 with T as long comes back as 3L.
					result = (T)((object)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture));
				}
			}
			return result;
		}
	}
}
