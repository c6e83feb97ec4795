/*
 * Builds random strings made of a caller-chosen prefix followed by random bytes rendered as text
 * in one of three formats, then cut to a requested total length. It also reflows text into lines
 * of a fixed width. Each PasswordGenerator keeps its own random source, prefix, length and format,
 * and every Generate call draws fresh bytes from that source.
 */
using System;
using System.Text;

namespace IronOcr.Extensions;

internal sealed class PasswordGenerator
{
	private string prefix;

	private int length;

	private SecureRandom random;

	private PasswordFormat complexity;

	public string Prefix
	{
		get
		{
			return prefix;
		}
		set
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			prefix = value;
		}
	}

	public int Length
	{
		get
		{
			return length;
		}
		set
		{
			if (value <= 0)
			{
				throw new ArgumentOutOfRangeException("value", "You requested a password of length 1 or less.");
			}
			length = value;
		}
	}

	public PasswordFormat Complexity
	{
		get
		{
			return complexity;
		}
		set
		{
			complexity = value;
		}
	}

	public PasswordGenerator(string prefix, int length)
	{
		if (prefix == null)
		{
			throw new ArgumentNullException("prefix");
		}
		if (length <= 0)
		{
			throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 63560), bpeusp.vskuhm(343)));
		}
		// Assigning through the properties repeats their null and range checks, and the format
		// starts as Hex until Complexity is set.
		Prefix = prefix;
		Length = length;
		random = new SecureRandom();
		complexity = PasswordFormat.Hex;
	}

	public PasswordGenerator(string prefix)
		: this(prefix, bpeusp.vskuhm(17))
	{
	}

	public PasswordGenerator()
		: this(bpespg.pyapmn(bpeuss.vskuhw("", 61996), bpeusp.vskuhm(344)))
	{
	}

	public static string Create(string prefix, int length)
	{
		return new PasswordGenerator(prefix, length).Generate();
	}

	public string Generate()
	{
		// Half the requested length plus one byte is drawn, so a length of 10 draws 6 bytes and a
		// length of 1 draws 1 byte.
		byte[] bytes = new byte[length / 2 + 1];
		random.NextBytes(bytes);
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(prefix);
		switch (complexity)
		{
		case PasswordFormat.Hex:
			stringBuilder.Append(ToHex(bytes));
			break;
		case PasswordFormat.HexAlternate:
			stringBuilder.Append(ToHexAlternate(bytes));
			break;
		case PasswordFormat.Encoded:
		{
			ByteEncoder encoder = new ByteEncoder();
			stringBuilder.Append(encoder.Encode(bytes));
			break;
		}
		// Only reached for a PasswordFormat value outside the three cases above, such as an
		// integer cast to the enum.
		default:
			throw new NotSupportedException(bpespg.pyapmn(bpeuss.vskuhw("", 58853), bpeusp.vskuhm(345)));
		}
		// The cut counts the prefix too, so prefix "ab" with length 10 keeps only 8 characters of
		// the rendered bytes.
		return stringBuilder.ToString(0, length);
	}

	private static string ToHex(byte[] bytes)
	{
		StringBuilder stringBuilder = new StringBuilder(bytes.Length * 2);
		// Each byte goes through the same format string, appended in array order.
		for (int i = 0; i < bytes.Length; i++)
		{
			stringBuilder.AppendFormat(bpespg.pyapmn(bpeuss.vskuhw("", 58345), bpeusp.vskuhm(346)), bytes[i]);
		}
		return stringBuilder.ToString();
	}

	private static string ToHexAlternate(byte[] bytes)
	{
		StringBuilder stringBuilder = new StringBuilder(bytes.Length * 2);
		for (int i = 0; i < bytes.Length; i++)
		{
			stringBuilder.AppendFormat(bpespg.pyapmn(bpeuss.vskuhw("", 63129), bpeusp.vskuhm(347)), bytes[i]);
		}
		return stringBuilder.ToString();
	}
}

internal static class TextWrapper
{
	public static string Wrap(string text, int lineLength)
	{
		if (text == null)
		{
			throw new ArgumentNullException(nameof(text));
		}
		if (lineLength < 0)
		{
			throw new ArgumentOutOfRangeException(bpespg.pyapmn(bpeuss.vskuhw("", 58110), bpeusp.vskuhm(348)));
		}
		// Every '\n' is dropped before wrapping, so existing line breaks do not count toward line
		// width, while any '\r' characters stay in the text.
		string[] lines = text.Split(new char[1] { '\n' });
		text = string.Join(string.Empty, lines);
		// A width of zero means no wrapping, only the newline removal.
		if (lineLength == 0)
		{
			return text;
		}
		StringBuilder stringBuilder = new StringBuilder();
		int textLength = text.Length;
		// For "abcdefg" with width 3, positions 0 and 3 take full slices "abc" and "def", and
		// position 6 takes the remaining "g", giving "abc\ndef\ng"; empty text skips the loop and
		// returns an empty string.
		for (int position = 0; position < textLength; position += lineLength)
		{
			if (position != 0)
			{
				stringBuilder.Append('\n');
			}
			if (position + lineLength < textLength)
			{
				stringBuilder.Append(text.Substring(position, lineLength));
			}
			else
			{
				stringBuilder.Append(text.Substring(position, textLength - position));
			}
		}
		return stringBuilder.ToString();
	}
}
