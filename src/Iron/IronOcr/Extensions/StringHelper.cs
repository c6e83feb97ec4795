/*
 * Static helpers for remapping a character range, testing string membership, casting between chars
 * and bytes one for one, and wrapping ASCII and UTF-8 encoding.
 */
using System;
namespace IronOcr.Extensions
{
	internal abstract class StringHelper
	{
		public static string NormalizeChars(string text)
		{
			char[] chars = text.ToCharArray();
			bool changed = false;
			for (int index = 0; index < chars.Length; index++) {
				char current = chars[index];
				// Characters inside the inclusive range from the lookup at 226 to the lookup at
				// 240 move by one fixed offset, so their order is kept; the original string is
				// returned when none match.
				if (iodiil.agynah(226) <= current && iodiil.agynah(240) >= current) {
					changed = true;
					chars[index] = (char)(current - iodiil.agynah(226) + iodiil.agynah(145));
				}
			}
			if (changed) {
				return new string(chars);
			}
			return text;
		}
		internal static bool EqualsAny(string value, params string[] candidates)
		{
			foreach (string candidate in candidates) {
				// Ordinal == comparison; a null value matches a null candidate.
				if (value == candidate) {
					return true;
				}
			}
			return false;
		}
		public static string BytesToString(byte[] bytes)
		{
			char[] chars = new char[bytes.Length];
			for (int index = 0; index < chars.Length; index++) {
				// Each byte becomes the char with the same code, 0 to 255, so bytes above 127
				// survive, unlike ASCII decoding.
				chars[index] = System.Convert.ToChar(bytes[index]);
			}
			return new string(chars);
		}
		public static byte[] CharsToBytes(char[] chars)
		{
			byte[] bytes = new byte[chars.Length];
			for (int index = 0; index < bytes.Length; index++) {
				// Convert.ToByte throws OverflowException for any char above 255, so the input
				// must stay in that range.
				bytes[index] = System.Convert.ToByte(chars[index]);
			}
			return bytes;
		}
		public static byte[] StringToBytes(string text)
		{
			byte[] bytes = new byte[text.Length];
			for (int index = 0; index < bytes.Length; index++) {
				// Same one-for-one cast as CharsToBytes.
				bytes[index] = System.Convert.ToByte(text[index]);
			}
			return bytes;
		}
		public static string AsciiBytesToString(byte[] bytes)
		{
			// Bytes above 127 decode to '?'.
			return System.Text.Encoding.ASCII.GetString(bytes, 0, bytes.Length);
		}
		public static byte[] AsciiCharsToBytes(char[] chars)
		{
			return System.Text.Encoding.ASCII.GetBytes(chars);
		}
		public static byte[] AsciiStringToBytes(string text)
		{
			return System.Text.Encoding.ASCII.GetBytes(text);
		}
		public static string Utf8BytesToString(byte[] bytes)
		{
			return System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
		}
		public static byte[] Utf8CharsToBytes(char[] chars)
		{
			return System.Text.Encoding.UTF8.GetBytes(chars);
		}
		public static byte[] Utf8StringToBytes(string text)
		{
			return System.Text.Encoding.UTF8.GetBytes(text);
		}
		protected StringHelper()
		{
		}
	}
}
