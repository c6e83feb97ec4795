/*
 * Holds one process-wide folder path, starting at the application's base directory, and on each
 * assignment copies the new path into a field and two lists held by other static types.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace IronOcr.Extensions
{
	internal static class FolderSettings
	{
		public static string Folder
		{
			get
			{
				return FolderSettings.folder;
			}
			set
			{
				if (!Directory.Exists(FolderSettings.folder))
				{
					string message = ugszat.ydkbow("", 57766) + FolderSettings.folder + ugszat.ydkbow("", 61882);
					Console.WriteLine(message);
				}
				FolderSettings.folder = value;
				ugsxbj.eihfjo = FolderSettings.folder;
				// Each assignment replaces these lists with new single-entry ones, so they hold
				// only the latest path.
				ugsxbr.plbkia = new List<string>
				{
					FolderSettings.folder
				};
				ugsxbp.ldkmin = new List<string>
				{
					FolderSettings.folder
				};
			}
		}
		private static string folder = AppDomain.CurrentDomain.BaseDirectory;
	}
}
