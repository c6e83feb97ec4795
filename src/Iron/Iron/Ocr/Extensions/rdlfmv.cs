/*
 * Extracts a zip archive, given as a file path or as a stream, into a target directory. Each
 * entry's full path is resolved and checked by EnsureWithinDirectory before anything is written,
 * and the check throws for an entry that would land outside the target. Any failure, including
 * that check, is rethrown wrapped in rdlflz.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvtaLiaware.Drawing;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
	internal class rdlfmv
	{

		public static void
		gjxlgd(string
				zipFilePath,
			string
				targetDirectory)
		{
			// The lock is on the string instance, so only calls that pass the same instance are
			// serialized.
			lock (targetDirectory)
			{
				try
				{
					using (System.IO.FileStream fileStream =
						new System.IO.FileStream(
							zipFilePath,
							System.IO.FileMode.Open))
					{
						using (System.IO.Compression.ZipArchive
							archive =
								new System.IO.Compression.ZipArchive(
									fileStream,
									System.IO.Compression.ZipArchiveMode.Read,
									false))
						{
							var entries =
								archive.Entries;
							foreach (var entry in entries)
							{
								string targetPath =
									System.IO.Path.GetFullPath(
										System.IO.Path.Combine(
											targetDirectory,
											entry.FullName));
								EnsureWithinDirectory(
									targetDirectory,
									targetPath);
								System.IO.Directory.CreateDirectory(
									System.IO.Path.GetDirectoryName(
										targetPath));
								// Entries with an empty Name (directory entries) and zero-length
								// entries only get their folder created. No empty file is written.
								if (entry.Length != 0 &&
									(!String.IsNullOrEmpty(entry.Name)))
								{
									if (System.IO.File.Exists(
										targetPath))
									{
										long existingLength =
											new System.IO.FileInfo(
												targetPath).
											Length;
										// A file that already exists is kept when its length
										// matches the entry's, even if its content differs.
										if (existingLength == entry.Length)
											continue;
									}
									entry.ExtractToFile(
										targetPath,
										true);
								}
							}
						}
					}
					return;
				}
				catch (Exception ex)
				{
					// Every exception from opening, checking or extracting is wrapped, with the
					// original kept as the inner exception.
					throw new rdlflz(rdlfrj.ifhtly(2277), ex);
				}
			}
		}

		public static void
		gjxlge(System.IO.Stream
				zipStream,
			string
				targetDirectory)
		{
			lock (targetDirectory)
			{
				try
				{
					using (System.IO.Compression.ZipArchive
						archive =
							new System.IO.Compression.ZipArchive(
								zipStream,
								System.IO.Compression.ZipArchiveMode.Read,
								false))
					{
						var entries =
							archive.Entries;
						foreach (var entry in entries)
						{
							string targetPath =
								System.IO.Path.GetFullPath(
									System.IO.Path.Combine(
										targetDirectory,
										entry.FullName));
							// On platforms other than Windows, the same text replacement is
							// applied to both the target path and the base directory. This keeps
							// the prefix comparison comparing like with like.
							if (!RuntimeInformation.IsOSPlatform(
								OSPlatform.Windows))
								targetPath =
									targetPath.Replace(
										rdlfrj.ifhtly(2248),
										rdlfrj.ifhtly(2226));
							EnsureWithinDirectory(
								RuntimeInformation.IsOSPlatform(
									OSPlatform.Windows) ?
									targetDirectory :
									System.IO.Path.GetFullPath(
										targetDirectory).Replace(
											rdlfrj.ifhtly(2248),
											rdlfrj.ifhtly(2226)),
								targetPath);
							System.IO.Directory.CreateDirectory(
								System.IO.Path.GetDirectoryName(
									targetPath));
							if (entry.Length != 0 &&
								(!String.IsNullOrEmpty(entry.Name)))
							{
								if (System.IO.File.Exists(
									targetPath))
								{
									long existingLength =
										new System.IO.FileInfo(
											targetPath).
										Length;
									if (existingLength == entry.Length)
										continue;
								}
								entry.ExtractToFile(
									targetPath,
									true);
							}
						}
					}
					return;
				}
				catch (Exception ex)
				{
					throw new rdlflz(rdlfrj.ifhtly(2236), ex);
				}
			}
		}

		/// <summary>
		/// Throws IOException unless targetPath resolves to a location inside baseDirectory.
		/// </summary>
		private static void
		EnsureWithinDirectory(string
				baseDirectory,
			string
				targetPath)
		{
			string basePath =
				System.IO.Path.GetFullPath(
					baseDirectory);
			// A trailing separator is needed so a sibling with the same prefix is not accepted.
			// For example, with base C:\t and target C:\t2\a, the base becomes C:\t\ and the
			// target fails the check.
			if (!basePath.EndsWith(
				System.IO.Path.DirectorySeparatorChar.ToString()))
				basePath += System.IO.Path.DirectorySeparatorChar;
			// Ordinal comparison, so the check is case-sensitive even on file systems that ignore
			// case.
			if (!System.IO.Path.GetFullPath(
				targetPath).StartsWith(
					basePath,
					StringComparison.Ordinal))
				throw new System.IO.IOException(
					"Zip entry '" + targetPath + "' is outside the target directory.");
		}

}

}
