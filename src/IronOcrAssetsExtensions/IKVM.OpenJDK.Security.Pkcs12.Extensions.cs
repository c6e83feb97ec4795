/*
 * Packs byte arrays into a compressed form that carries its own settings, and unpacks them again.
 * Compress configures a compressor from paired id and value arrays, writes those settings at the
 * start of the output, then encodes the input after them. Decompress reads that leading header
 * back, configures a decompressor with it and decodes the bytes that follow.
 */
using System.Linq;
using System.IO;
using System.IO.Compression;

namespace IronOcr.Assets.Extensions
{
	static class IKVMOpenJDKSecurityPkcs12Extensions
	{
		public static byte[] Compress(byte[] data)
		{
			byte[] compressedByteArray;

			// Ids and values pair by index: each id is applied with the value at the same position
			// in propertyValues.
			int[] propertyIds = new int[tlqbmv.cxgscu(77)];
			propertyIds[tlqbmv.cxgscu(1)] = tlqbmv.cxgscu(0);
			propertyIds[tlqbmv.cxgscu(0)] = tlqbmv.cxgscu(32);
			propertyIds[tlqbmv.cxgscu(20)] = tlqbmv.cxgscu(17);
			propertyIds[tlqbmv.cxgscu(5)] = tlqbmv.cxgscu(31);
			propertyIds[tlqbmv.cxgscu(18)] = tlqbmv.cxgscu(28);
			propertyIds[tlqbmv.cxgscu(32)] = tlqbmv.cxgscu(77);
			propertyIds[tlqbmv.cxgscu(17)] = tlqbmv.cxgscu(78);
			propertyIds[tlqbmv.cxgscu(31)] = tlqbmv.cxgscu(65);

			object[] propertyValues = new object[tlqbmv.cxgscu(77)];
			propertyValues[tlqbmv.cxgscu(1)] = tlqbmv.cxgscu(79);
			propertyValues[tlqbmv.cxgscu(0)] = tlqbmv.cxgscu(20);
			propertyValues[tlqbmv.cxgscu(20)] = tlqbmv.cxgscu(5);
			propertyValues[tlqbmv.cxgscu(5)] = tlqbmv.cxgscu(1);
			propertyValues[tlqbmv.cxgscu(18)] = tlqbmv.cxgscu(20);
			propertyValues[tlqbmv.cxgscu(32)] = tlqbmv.cxgscu(80);
			propertyValues[tlqbmv.cxgscu(17)] = tlpziq.toyflg(tlqbmy.cxgscu("ܲܤݤ", 58628), tlqbmv.cxgscu(81));
			propertyValues[tlqbmv.cxgscu(31)] = tlqbmv.cxgscu(0) != 0;

			using (var compressorOuput = new MemoryStream())
			{
				tlpysx compressor = new tlpysx();
				compressor.uyaygi(propertyIds, propertyValues);
				// The settings go out before any data, so Decompress can find them at the start of
				// the stream.
				compressor.uyaygj(compressorOuput);

				using (var inputData = new MemoryStream(data))
				{
					// Encoded bytes are appended after the header in the same output stream.
					compressor.uyaygj(inputData, compressorOuput, -1L, -1L);
				}

				compressedByteArray = compressorOuput.ToArray();
			}

			return compressedByteArray;
		}

		public static byte[] Decompress(byte[] data)
		{
			byte[] decompressedData;

			tlpysn decompressor = new tlpysn();

			using (var compressorOuput = new MemoryStream())
			using (var decompressorInput = new MemoryStream(data))
			{
				// Read the properties header written by the compressor and apply it
				var properties = new byte[tlqbmv.cxgscu(32)];

				decompressorInput.Read(properties, tlqbmv.cxgscu(1), tlqbmv.cxgscu(32));

				decompressor.ecmrjt(properties);

				// Decoding starts where the header read left the input position.
				decompressor.ecmrjt(decompressorInput, compressorOuput, -1L, -1L);

				decompressedData = compressorOuput.ToArray();
			}

			return decompressedData;
		}
	}
}
