/*
 * Keeps written data in memory; xyuqsv copies the MemoryStream's entire contents to the
 * destination, whatever its current position.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class iodglj  : iodgle

	{
		private readonly MemoryStream memoryStream;

		public iodglj() 
		{
			memoryStream = new MemoryStream();
		}

		public Stream xyuqsu()
		{
			return memoryStream;
		}

		public void xyuqsv(Stream destination)
		{
			memoryStream.WriteTo(destination);
		}
	}
}
