/*
 * Maps app-relative paths onto the application base directory and checks that a directory exists.
 */
using System;
using System.IO;

namespace IronOcr.Extensions
{
	internal static class Util
	{
		public static string AppLocalToPath(string path)
		{

			if (!string.IsNullOrEmpty(path))
			{

				// A leading slash marks an app-relative path, so "/data" becomes BaseDirectory +
				// "data"; a lone "/" is returned unchanged.
				if (path.Length >= 2 && path[0] == '/')
				{
					return AppDomain.CurrentDomain.BaseDirectory + path.Substring(1);
				}
			}

			return path;
		}

		public static string ExistFullPath(string path)
		{
			Guard.Check("path", path);

			path = AppLocalToPath(path);

			path = Path.GetFullPath(path);
			Guard.Check("path", Directory.Exists(path), "Directory not found: " + path);

			return path;
		}
	}
}
