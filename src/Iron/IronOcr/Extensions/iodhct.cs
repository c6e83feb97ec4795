/*
 * Generic enum helpers that turn a flag combination into a list of names and look members up by
 * name or by number, returning a caller-supplied default when nothing matches.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal static class iodhct
    {
        public static string lasiac<TEnum>(TEnum value) where TEnum : Enum
        {
            List<string> list = new List<string>();
            foreach (TEnum pixelFormat in Enum.GetValues(typeof(TEnum)))
            {
                // Keeps only members whose bits are all set in value: with A=1, B=2, C=4 and value
                // 5, A and C match, giving "A, C". A zero-valued member always matches.
                if (!lasiae(value, pixelFormat))
                    continue;
                string flag = lasiad(pixelFormat);
                // Enum.GetName gives one name for members that share a value, so aliases would
                // otherwise repeat.
                if (list.Contains(flag))
                    continue;
                list.Add(flag);
            }

            return string.Join(", ", list.ToArray());
        }

        public static string lasiad<TEnum>(TEnum value) where TEnum : Enum => Enum.GetName(typeof(TEnum), value);

        public static bool lasiae<TEnum>(TEnum value, TEnum flag) where TEnum : Enum
        {
            int mask = Convert.ToInt32(flag);
            return (Convert.ToInt32(value) & mask) == mask;
        }

        public static TEnum lasiag<TEnum>(string name, TEnum defaultValue) where TEnum : Enum
        {
            if (string.IsNullOrEmpty(name))
                return defaultValue;
            string[] names = Enum.GetNames(typeof(TEnum));
            for (int index = 0; index < names.Length; ++index)
            {
                string str = names[index];
                // Names are compared under the current culture, ignoring case; a null or empty
                // name returns the default without scanning.
                if (str.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                    return (TEnum)Enum.Parse(typeof(TEnum), str);
            }

            return defaultValue;
        }

        public static TEnum lasiah<TEnum>(ushort number, TEnum defaultValue) where TEnum : Enum
        {
            foreach (TEnum pixelFormat in Enum.GetValues(typeof(TEnum)))
            {
                // The first member in Enum.GetValues order whose integer value equals number is
                // returned.
                if (number == Convert.ToInt32(pixelFormat))
                    return pixelFormat;
            }

            return defaultValue;
        }
    }
}
