/*
 * Collects data in a temporary file through the buffered stream that xyuqsu returns. xyuqsv then
 * closes that stream, reads the file back in chunks into a destination and deletes the file, so
 * the stream from xyuqsu is disposed by then.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class iodglh  : iodgle

	{
		private readonly BufferedStream bufferedStream;

		private readonly string tempFilePath;

		public iodglh() 
		{
			tempFilePath = System.IO.Path.GetTempFileName();
			bufferedStream = new BufferedStream(new System.IO.FileStream(tempFilePath, (System.IO.FileMode)iodiil.agynah(11)));
		}

		public Stream xyuqsu()
		{
			return bufferedStream;
		}

		public void xyuqsv(Stream destination)
		{
			// Disposing first flushes the buffered bytes to the file and releases the handle, so
			// the file can be reopened for reading.
			bufferedStream.Dispose();
			BufferedStream input = new BufferedStream(new System.IO.FileStream(tempFilePath, (System.IO.FileMode)iodiil.agynah(6)));
			byte[] buffer = new byte[iodiil.agynah(65)];
			int read;
			while ((read = input.Read(buffer, iodiil.agynah(1), buffer.Length)) > iodiil.agynah(1))
			{
				destination.Write(buffer, iodiil.agynah(1), read);
			}
			input.Dispose();
			System.IO.File.Delete(tempFilePath);
		}
	}
}
