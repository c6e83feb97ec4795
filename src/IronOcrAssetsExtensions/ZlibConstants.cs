/*
 * Window sizes, status codes and working buffer sizes; success is 0, stream end is 1,
 * need-dictionary is 2, and the error codes are negative.
 */
namespace IronOcr.Assets.Extensions {
	using System.Security.Cryptography;
	
	internal static class ZlibConstants {
		// Fields
		public const int WindowBitsMax = 15;
		public const int WindowBitsDefault = 15;
		public const int ZOk = 0;
		public const int ZStreamEnd = 1;
		public const int ZNeedDict = 2;
		public const int ZStreamError = -2;
		public const int ZDataError = -3;
		public const int ZBufError = -5;
		/// <summary>
		/// The default of 16384 bytes is sixteen times the 1024-byte minimum.
		/// </summary>
		public const int WorkingBufferSizeDefault = 16384;
		public const int WorkingBufferSizeMin = 1024;

	}

}
