/*
 * Turns a packed stream into a MemoryStream rewound to position 0. SecureGZipDecompress first
 * reads a header from the front of the stream: two booleans that choose AES decryption and GZip
 * decompression, then a length-prefixed block, masked with a four-byte XOR key, that carries the
 * AES IV and key. The rest of the same stream is then decrypted, decompressed, both in that order,
 * or copied unchanged, and CopyBytes does the chunked copies.
 */
using System.IO;
using System.Security.Cryptography;
using System.Security.Permissions;

namespace Iron.Ocr.Extensions;

internal class NetEx
{
	public static MemoryStream SecureGZipDecompress(Stream stream)
	{
		MemoryStream memoryStream = null;
		int num = 0;
		MemoryStream memoryStream2 = null;
		BinaryReader binaryReader = new BinaryReader(stream);
		using Aes aes = Aes.Create();
		bool num2 = binaryReader.ReadBoolean();
		bool flag = binaryReader.ReadBoolean();
		int num3 = binaryReader.ReadUInt16();
		byte[] array = new byte[num3];
		binaryReader.Read(array, 0, num3);
		byte[] array2 = new byte[4];
		binaryReader.Read(array2, 0, 4);
		// Unmasks the header in place: byte i is XORed with mask byte i % 4, so header bytes 0, 4
		// and 8 all use array2[0].
		while (num < num3)
		{
			array[num] = (byte)(array[num] ^ array2[num % 4]);
			num++;
		}
		BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(array, writable: false));
		// The leading string and boolean are read only to step past them.
		binaryReader2.ReadString();
		binaryReader2.ReadBoolean();
		int num4 = binaryReader2.ReadByte();
		byte[] iV = new byte[num4];
		binaryReader2.Read(iV, 0, num4);
		aes.IV = iV;
		int num5 = binaryReader2.ReadByte();
		byte[] key = new byte[num5];
		binaryReader2.Read(key, 0, num5);
		memoryStream = new MemoryStream();
		aes.Key = key;
		if (num2)
		{
			using (CryptoStream cryptoStream = new CryptoStream(stream, aes.CreateDecryptor(), CryptoStreamMode.Read))
			{
				CopyBytes(cryptoStream, memoryStream);
			}
			// With both flags set, the decrypted bytes are rewound and then decompressed into a
			// second stream, which replaces the first.
			if (flag)
			{
				memoryStream.Position = 0L;
				memoryStream2 = new MemoryStream();
				CompressionHelper.GZipDecompress(memoryStream, memoryStream2);
				memoryStream = memoryStream2;
			}
		}
		else if (flag)
		{
			CompressionHelper.GZipDecompress(stream, memoryStream);
		}
		else
		{
			CopyBytes(stream, memoryStream);
		}
		memoryStream.Position = 0L;
		return memoryStream;
	}

	/// <summary>
	/// Copies in 4096-byte chunks until Read returns 0, leaving both streams at their ends.
	/// </summary>
	private static void CopyBytes(Stream fromStream, Stream toStream)
	{
		byte[] buffer = new byte[4096];
		while (true)
		{
			int num = fromStream.Read(buffer, 0, buffer.Length);
			if (num <= 0)
			{
				break;
			}
			toStream.Write(buffer, 0, num);
		}
	}
}
