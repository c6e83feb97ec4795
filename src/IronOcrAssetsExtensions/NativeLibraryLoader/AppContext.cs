/*
 * Supplies the current application domain's base directory as a static property.
 */
namespace NativeLibraryLoader
{
	using System;

	internal static class AppContext
	{
		internal static string BaseDirectory
		{
			get
			{
				return AppDomain.CurrentDomain.BaseDirectory;
			}
		}
	}
}
