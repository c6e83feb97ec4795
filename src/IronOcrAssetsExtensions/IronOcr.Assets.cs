/*
 * Creates asset extension objects and maps an integer key to an integer computed from
 * ConstantTable entries, choosing the formula by the key's offset from a table-derived base.
 */
using Microsoft.Win32;
using System.IO.Compression;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace IronOcr.Assets.Extensions
{
	sealed internal class AssetExtensionFactory : ExtensionFactoryBase<AssetExtensionSettings>, IExtensionFactory
	{
		/// <summary>
		/// Each call returns a new AssetExtension instance.
		/// </summary>
		public IExtension Create()
		{
			return new AssetExtension();
		}
		internal static int ResolveConstant (int key)
		{
			int value = key;
			// The base is recomputed from table entries on every call, so which key reaches which
			// case depends on those entries.
			switch (value - (~(ConstantTable.Get(829) + ConstantTable.Get(830) << ConstantTable.Get(20)) - ConstantTable.Get(831)))
			{
				case 4:
				return ~(ConstantTable.Get(832) - ConstantTable.Get(833)) + ConstantTable.Get(834);
				
				case 3:
				return ~(ConstantTable.Get(16) << ConstantTable.Get(0));
				
				case 1:
				return ConstantTable.Get(835) << ConstantTable.Get(32) >> ConstantTable.Get(32);
				
				case 5:
				return (~ConstantTable.Get(836) ^ ConstantTable.Get(837)) + ConstantTable.Get(838);
				
				case 0:
				return ~(~-ConstantTable.Get(183) >> ConstantTable.Get(0));
				
				case 7:
				return (ConstantTable.Get(839) ^ ConstantTable.Get(840)) + ConstantTable.Get(841) - ConstantTable.Get(842);
				
				// Every offset except 0, 1, 3, 4, 5 and 7, including 2 and 6, falls here.
				default:
				return ConstantTable.Get(843) ^ ConstantTable.Get(844);
			}
		}
	}
}
