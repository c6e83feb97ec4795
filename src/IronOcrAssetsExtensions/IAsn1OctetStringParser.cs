/*
 * Convertible parser that exposes its content as a readable Stream through GetOctetStream.
 */
namespace IronOcr.Assets.Extensions {
	using System.IO;
	
	internal interface IAsn1OctetStringParser : IAsn1Convertible {
		// Methods
		Stream GetOctetStream();
	}
}
