using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;


namespace IronOcr.Assets.Extensions;

/// <summary>
/// Hexadecimal transformation utility.
/// </summary>
internal static partial class HexadecimalTransformation
{
	/// <summary>
	/// Parses a hex dump to a buffer.
	/// </summary>
	/// <param name="value">Value.</param>
	public static byte[] ParseHex(this string value)
	{
		string[] parts = value.Split(new char[] { (char)tlqbmv.cxgscu(74), (char)tlqbmv.cxgscu(56) });
		byte[] buffer = new byte[parts.Length];
		for (int i = 0; i < parts.Length; i++)
		{
			buffer[i] = Convert.ToByte(parts[i], 16);
		}
		return buffer;
	}

	/// <summary>
	/// Collects the signatures of the collections that match the buffer.
	/// </summary>
	/// <param name="collections">The collections.</param>
	/// <param name="buffer">The buffer.</param>
	/// <param name="allowRemainders">Whether to go on after the first match.</param>
	/// <returns>A string list.</returns>
	public static List<string> Match(this List<SignatureCollection> collections, byte[] buffer, bool allowRemainders = false)
	{
		List<string> list = new List<string>();
		foreach (SignatureCollection item in collections)
		{
			if (item.IsMatch(buffer))
			{
				list.AddRange(item.Signatures);
				if (!allowRemainders)
				{
					break;
				}
			}
		}
		return list;
	}

	[Obsolete]
	public static string Upgrade(this string value)
	{
		return TextExtensions.Upgrade(value);
	}

	/// <summary>
	/// Adds signatures.
	/// </summary>
	/// <param name="tool">Tool.</param>
	/// <param name="definitions">Definitions.</param>
	public static void AddSignatures(this SignatureTool tool, IList<SignatureDefinition> definitions)
	{
		foreach (SignatureDefinition definition in definitions)
		{
			tool.Add(definition);
		}
	}

	/// <summary>
	/// Creates a segment from a part of a hex dump.
	/// </summary>
	/// <param name="hex">Hex dump parts.</param>
	/// <param name="offset">Offset.</param>
	/// <param name="length">Length.</param>
	private static SignatureSegment CreateSegment(string[] hex, int offset, int length)
	{
		SignatureSegment result = new SignatureSegment();
		result.Offset = offset;
		result.Length = length;
		result.Value = Encoding.ASCII.GetString(string.Join((char)tlqbmv.cxgscu(74), hex, offset, length).ParseHex());
		return result;
	}

	/// <summary>
	/// Repeats a string value.
	/// </summary>
	/// <param name="value">Value.</param>
	/// <param name="count">Count.</param>
	/// <param name="separator">Separator.</param>
	[DebuggerStepThrough]
	private static string Repeat(string value, int count, char separator)
	{
		StringBuilder stringBuilder = new StringBuilder(count);
		int num = 0;
		while (num < count)
		{
			stringBuilder.Append(value).Append(separator);
			num++;
		}
		return stringBuilder.ToString();
	}
}
