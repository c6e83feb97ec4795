/*
 * Owns a temporary file that Path.GetTempFileName creates empty on construction. The file can be
 * read as a FileInfo or copied out, and Dispose deletes it if it still exists.
 */
using System;
using System.IO;

namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqagy : IDisposable
	{
		private FileInfo tempFile;

		public tlqagy()
		{
			this.tempFile = new FileInfo(Path.GetTempFileName());
		}

		public long Length
		{
			get
			{
				return this.tempFile.Length;
			}
		}

		public static implicit operator FileInfo(tlqagy @file)
		{
			return @file.tempFile;
		}

		public void CopyTo(FileInfo destination)
		{
			// With overwrite false, the copy fails if the destination already exists. Refresh
			// updates the destination's cached state.
			this.tempFile.CopyTo(destination.FullName, false);
			destination.Refresh();
		}

		public void Dispose()
		{
			if (this.tempFile.Exists)
			{
				this.tempFile.Delete();
			}
		}
	}
}
