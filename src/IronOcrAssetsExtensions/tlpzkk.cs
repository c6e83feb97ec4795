/*
 * Callback that receives an entry name and that entry's Stream.
 */
namespace IronOcr.Assets.Extensions {
	using System.IO;
	
	internal delegate void CloseDelegate(string entryName, Stream stream);
}
