/*
 * Computes a 32-bit string hash by XOR-ing each visited character into the running value and then
 * multiplying; null hashes to zero.
 */
namespace IronOcr.Extensions
{
	internal sealed class StringHasher
	{
		internal static uint Hash(string text)
		{
			uint hash = 0u;
			if (text == null)
			{
				return hash;
			}
			hash = (uint)ugszaq.ydkbom(2228);
			for (int index = ugszaq.ydkbom(2); index < text.Length; index += ugszaq.ydkbom(0))
			{
				hash = (text[index] ^ hash) * (uint)ugszaq.ydkbom(2309);
			}
			return hash;
		}
	}
}
