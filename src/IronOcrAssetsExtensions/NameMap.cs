/*
 * Maps a name through a static lookup table, first trimming leading characters when the name
 * starts with a given prefix; null throws.
 */
namespace IronOcr.Assets.Extensions
{
	using System.Collections.Generic;

	internal static partial class NameMap
	{
		private static readonly Dictionary<string, string> names;
		public static string Map(string name)
		{
			if (name == null)
			{
				throw new System.ArgumentNullException(tlqbmy.cxgscu("", 58768));
			}
			if (name.StartsWith(tlqbmy.cxgscu("", 63200)))
			{
				string original = name;
				char[] trimChars = new char[tlqbmv.cxgscu(0)];
				trimChars[tlqbmv.cxgscu(1)] = (char)tlqbmv.cxgscu(73);
				name = original.TrimStart(trimChars);
			}
			string value;
			if (!names.TryGetValue(name, out value))
			{
				// Unknown names return a fixed fallback value instead of failing.
				value = tlqbmy.cxgscu("", 58273);
			}
			return value;
		}
	}
}
