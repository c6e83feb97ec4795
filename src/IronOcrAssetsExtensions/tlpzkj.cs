/*
 * Callback that returns a Stream for a named entry.
 */
namespace IronOcr.Assets.Extensions {
	using System.IO;
	
	internal delegate Stream OpenDelegate(string entryName);
}
