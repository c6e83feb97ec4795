/*
 * Reports whether a file, a path or a stream can be read or written, with three overloads each,
 * plus a settable IsEnabled switch.
 */
namespace IronOcr.Assets.Extensions {
	using System.IO;

	internal interface IFormatChecker {
		// Methods
		bool CanRead(FileInfo file);
		bool CanRead(string fileName);
		bool CanRead(Stream stream);
		bool CanWrite(FileInfo file);
		bool CanWrite(string fileName);
		bool CanWrite(Stream stream);
		// Properties
		bool IsEnabled { get; set; }
	}

}
