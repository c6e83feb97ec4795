/*
 * Keeps a two-way lookup between names and keys, and hands single-key registration to another
 * helper.
 */
using System.Collections;

namespace IronOcr.Assets.Extensions
{
	sealed class AssetKeyMap
	{
		private static readonly IDictionary keysByName;
		private static readonly IDictionary namesByKey;
		private AssetKeyMap()
		{
		}
		/// <summary>
		/// Adding each pair to both maps keeps the name-to-key and key-to-name lookups in step.
		/// </summary>
		private static void Register(string name, tlpzgd key)
		{
			keysByName.Add(name, key);
			namesByKey.Add(key, name);
		}

		public static tlpzhm Register(tlpzgd key)
		{
			return tlpzic.bxtxrk(key);
		}
	}
}
