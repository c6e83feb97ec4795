/*
 * Opens a readable stream for a location. File URIs are opened as a FileStream on their local
 * path, and every other URI is fetched through WebRequest as a response stream.
 */
namespace IronOcr.Extensions
{
	internal static class StreamExtensions
	{
		public static System.IO.Stream OpenStream(this System.Uri uri)
		{
			int kind;
			if (uri.IsFile)
			{
				kind = 0;
			}
			else
			{
				kind = 1;
			}
			if (kind == 0)
			{
				return new System.IO.FileStream(uri.LocalPath, (System.IO.FileMode)iodiil.agynah(6), (System.IO.FileAccess)iodiil.agynah(0), (System.IO.FileShare)iodiil.agynah(0));
			}
			// Any non-file scheme goes through WebRequest. The caller must dispose the returned
			// stream.
			return System.Net.WebRequest.Create(uri).GetResponse().GetResponseStream();
		}
		/// <summary>
		/// The string is first converted to a Uri by iodggz.bxarho and then opened as above.
		/// </summary>
		public static System.IO.Stream OpenStream(this string location)
		{
			return OpenStream(iodggz.bxarho(location));
		}
	}
}
