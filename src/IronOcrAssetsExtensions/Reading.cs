/*
 * Tests whether a path can be read or written by opening a ProcessMemory on its directory and
 * extension-less file name, trying read-write access first, then the requested one, and checking
 * the mode it reports.
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class Reading
	{
		public static bool TestRead(string input, CacheStyle style = CacheStyle.Default) => CanAccess(input, Access.Read, style);
		public static bool TestWrite(string input, CacheStyle style = CacheStyle.Default) => CanAccess(input, Access.Write, style);
		private static bool CanAccess(string input, Access access, CacheStyle style)
		{
			ProcessMemory memory = Open(Access.ReadWrite, input, style) ?? Open(access, input, style);
			if (memory == null)
				return false;
			int mode;
			memory.TryAccess("", out mode);
			Access granted = (Access)mode;
			// ReadWrite satisfies either request.
			if (granted == Access.ReadWrite || granted == access)
			{
				memory.Dispose();
				return true;
			}
			memory.Dispose();
			return false;
		}

		private static ProcessMemory Open(Access access, string input, CacheStyle style)
		{
			string directory = System.IO.Path.GetDirectoryName(input),
				name = System.IO.Path.GetFileNameWithoutExtension(input);
			// Any constructor exception yields null, which CanAccess reports as false.
			try { return new ProcessMemory(style, directory, name, access); }
			catch { return null; }
		}
	}
}
