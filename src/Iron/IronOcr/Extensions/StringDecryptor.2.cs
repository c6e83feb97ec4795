/*
 * Decrypts strings by XORing each character with a value drawn from a key byte table that is read
 * from a manifest resource of the executing assembly. The resource name is built at runtime by
 * GetResourceName, which KeyStore reaches through a delegate. KeyStore is a single shared
 * instance.
 */
using System.IO;
using System.Reflection;

namespace IronOcr.Extensions
{
	internal sealed class StringDecryptor
	{
		public static string Decrypt(string cipherText, int seed)
		{
			return StringDecryptor.KeyStore.Instance.Decrypt(cipherText, seed);
		}

		public static string GetResourceName()
		{
			// Begins with a string from bpeuss.vskuhw, then rewrites its characters in place,
			// walking the index down from the end.
			char[] chars = bpeuss.vskuhw("\uF001\uF011\uF037\uF02E", 61681).ToCharArray();
			int index = chars.Length;
			while ((index = index - (~bpeusp.vskuhm(2194) >> bpeusp.vskuhm(6))) >= ((bpeusp.vskuhm(2195) ^ bpeusp.vskuhm(2196)) + bpeusp.vskuhm(2197) - bpeusp.vskuhm(2198) >> bpeusp.vskuhm(0)))
			{
				chars[index] = (char)(chars[index] ^ ~(-(bpeusp.vskuhm(2191) + bpeusp.vskuhm(2192)) ^ bpeusp.vskuhm(2193)));
			}
			return new string(chars);
		}

		private sealed class KeyStore
		{
			/// <summary>
			/// Declared before Instance, so it is initialised first and is ready when the
			/// constructor calls it.
			/// </summary>
			private static readonly StringDecryptor.ResourceNameProvider resourceNameProvider = new StringDecryptor.ResourceNameProvider(StringDecryptor.GetResourceName);

			public static readonly StringDecryptor.KeyStore Instance = new StringDecryptor.KeyStore();

			private byte[] keyBytes;

			private KeyStore()
			{
				Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceNameProvider());
				int gate;
				if (stream != null)
				{
					gate = bpeusp.vskuhm(2) >> bpeusp.vskuhm(4) << bpeusp.vskuhm(6);
				}
				else
				{
					gate = (~-(bpeusp.vskuhm(2199) << bpeusp.vskuhm(0)) << bpeusp.vskuhm(0)) + bpeusp.vskuhm(2200) >> bpeusp.vskuhm(18);
				}
				// keyBytes is assigned only when gate is zero, and gate depends on whether the
				// resource stream was found.
				if (gate == 0)
				{
					this.keyBytes = new byte[~(~(-(~-bpeusp.vskuhm(2201) - bpeusp.vskuhm(2202)) + bpeusp.vskuhm(2203)) ^ bpeusp.vskuhm(2204)) ^ bpeusp.vskuhm(2205)];
					stream.Read(this.keyBytes, -(~(bpeusp.vskuhm(2206) ^ bpeusp.vskuhm(2207)) >> bpeusp.vskuhm(3) ^ bpeusp.vskuhm(2208)), this.keyBytes.Length);
				}
			}

			public string Decrypt(string cipherText, int seed)
			{
				char[] chars = cipherText.ToCharArray();
				int index = cipherText.Length;
				while ((index = index - ~-(~~-bpeusp.vskuhm(2212) - bpeusp.vskuhm(2213))) >= (-~((bpeusp.vskuhm(2214) ^ bpeusp.vskuhm(2215)) - bpeusp.vskuhm(2216)) ^ bpeusp.vskuhm(2217)))
				{
					// Masking seed picks the key slot, and seed is also ORed into the XOR value;
					// characters are processed from last to first.
					chars[index] = (char)(chars[index] ^ (this.keyBytes[seed & (-bpeusp.vskuhm(2209) + bpeusp.vskuhm(2210) - bpeusp.vskuhm(2211))] | seed));
				}
				return new string(chars);
			}
		}

		private delegate string ResourceNameProvider();
	}
}
