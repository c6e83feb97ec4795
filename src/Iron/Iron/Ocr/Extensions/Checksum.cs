/*
 * Provides several string hashes that share one shape: start from a seed, add each character's
 * code to a 64-bit accumulator, multiply by a constant and let overflow wrap. They differ in seed,
 * direction of travel, how the key array is mixed in and output form, which is six encoded
 * characters, a formatted prefix of the number, or an int. The three signed record types all sign
 * themselves through ComputeSignature.
 */
using System;

namespace Iron.Ocr.Extensions
{
	internal static class Checksum
	{
		public static string ComputeKeyedCode(string text, int[] key)
		{
			ulong hash = (ulong)oxyjch.gvdrll(0);
			for (int i = 0; i < text.Length; i++)
			{
				hash += text[i];
				hash *= (ulong)oxyjch.gvdrll(1);
			}
			// key[1] is XORed in after the loop, so it changes the result without taking part in
			// the mixing; the output is cut to six characters.
			return (Base32.Encode(BitConverter.GetBytes(hash ^ (ulong)key[1]), false) + oxyjcg.gvdrlh(35529)).Substring(0, 6);
		}

		public static string ComputeSignature(string text)
		{
			ulong hash = (ulong)oxyjch.gvdrll(2);
			for (int i = 0; i < text.Length; i++)
			{
				// Characters are read from last to first, so this hash differs from the forward
				// ones even for the same text.
				hash += text[text.Length - 1 - i];
				hash *= (ulong)oxyjch.gvdrll(3);
			}
			return (Base32.Encode(BitConverter.GetBytes(hash), false) + oxyjcg.gvdrlh(35522)).Substring(0, 6);
		}

		public static string ComputeHexCode(string text)
		{
			ulong hash = (ulong)oxyjch.gvdrll(4);
			for (int i = 0; i < text.Length; i++)
			{
				hash += text[i];
				hash *= (ulong)oxyjch.gvdrll(5);
			}
			return (hash.ToString(oxyjcg.gvdrlh(36132)) + oxyjcg.gvdrlh(36128)).Substring(0, oxyjch.gvdrlk(25));
		}

		public static string ComputeOffsetHexCode(string text, int[] key)
		{
			// key[3] shifts the seed, so the same text gives different codes under different keys.
			ulong hash = (ulong)oxyjch.gvdrll(6) + (ulong)key[3];
			for (int i = 0; i < text.Length; i++)
			{
				hash += text[i];
				hash *= (ulong)oxyjch.gvdrll(7);
			}
			return (hash.ToString(oxyjcg.gvdrlh(36096)) + oxyjcg.gvdrlh(36205)).Substring(0, 8);
		}

		public static string ComputeSaltedCode(string text, int[] key)
		{
			ulong hash = (ulong)oxyjch.gvdrll(8);
			for (int i = 0; i < text.Length; i++)
			{
				// key[0] is added before every character, so its effect grows with the length of
				// the text.
				hash += (ulong)key[0];
				hash += text[i];
				hash *= (ulong)oxyjch.gvdrll(9);
			}
			return (Base32.Encode(BitConverter.GetBytes(hash), false) + oxyjcg.gvdrlh(36198)).Substring(0, 6);
		}

		public static string ComputeDifferenceCode(string text, int[] key)
		{
			// The seed is moved by key[3] minus key[0]; in unsigned arithmetic a larger key[0]
			// wraps around instead of going negative.
			ulong hash = (ulong)oxyjch.gvdrll(6) + (ulong)key[3] - (ulong)key[0];
			for (int i = 0; i < text.Length; i++)
			{
				hash += text[i];
				hash *= (ulong)oxyjch.gvdrll(10);
			}
			return (Base32.Encode(BitConverter.GetBytes(hash), false) + oxyjcg.gvdrlh(36216)).Substring(0, 6);
		}

		public static int ComputeSkippingHash(string text, int[] key)
		{
			ulong hash = (ulong)oxyjch.gvdrll(11);
			for (int i = 0; i < text.Length; i++)
			{
				// When i is a multiple of key[1], including 0, i is bumped by one before indexing,
				// so the first character read is text[Length - 2]; a key[1] of zero throws
				// DivideByZeroException.
				i += i % key[1] == 0 ? 1 : 0;
				hash += text[text.Length - 1 - i];
				hash *= (ulong)oxyjch.gvdrll(12);
			}
			// Only the low 32 bits of the hash survive the cast to int.
			return Math.Abs((int)hash);
		}
	}
}
