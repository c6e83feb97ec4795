/*
 * Uses an iodglg instance as the write target and passes the copy-out to its aycopl method.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal sealed class iodgli  : iodgle

	{
		private readonly iodglg stream;

		public iodgli() 
		{
			stream = new iodglg();
		}

		public Stream xyuqsu()
		{
			return stream;
		}

		public void xyuqsv(Stream destination)
		{
			stream.aycopl(destination);
		}
	}
}
