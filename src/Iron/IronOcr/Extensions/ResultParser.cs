namespace IronOcr.Extensions
{
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Base class for parsers that turn raw decoded text into typed results.
	/// </summary>
	internal abstract class ResultParser
	{
		private static readonly ResultParser[] Parsers = new ResultParser[] { new ugsyali(), new ugsyhv(), new ugsyfw(), new ugsyeq(), new ugsydk(), new ugsycr(), new ugsybu(), new ugsyao(), new ugsximw(), new ugsxib(), new ugswmyo(), new ugswjsw(), new ugstuzq(), new ugsstqe() };

		private static readonly Regex ValuePattern = new Regex("[ \t\n\r]+", RegexOptions.Compiled);

		private static readonly Regex PairSeparator = new Regex("([0-9a-z]{2}=)+", RegexOptions.Compiled);

		private static readonly Regex KeyValueSeparator = new Regex(";", RegexOptions.Compiled);

		/// <summary>
		/// Attempts to parse the raw result; returns null when this parser does not apply.
		/// </summary>
		public abstract ugsyyw Parse(ugsyrk result);

		/// <summary>
		/// Returns the first result produced by a registered parser, or a plain text result.
		/// </summary>
		public static ugsyyw ParseResult(ugsyrk rawResult)
		{
			foreach (ResultParser parser in Parsers)
			{
				ugsyyw result = parser.Parse(rawResult);
				if (result != null)
				{
					return result;
				}
			}
			return new ugsyzh(rawResult.achcwz, null);
		}

		/// <summary>
		/// Appends a new line and the value when the value is not null.
		/// </summary>
		protected static void MaybeAppend(string value, StringBuilder result)
		{
			if (value != null)
			{
				result.Append('\n');
				result.Append(value);
			}
		}

		/// <summary>
		/// Appends a new line and each value when the array is not null.
		/// </summary>
		protected static void MaybeAppend(string[] values, StringBuilder result)
		{
			if (values != null)
			{
				for (int i = 0; i < values.Length; i++)
				{
					result.Append('\n');
					result.Append(values[i]);
				}
			}
		}

		/// <summary>
		/// Wraps a single value into an array, or returns null for a null value.
		/// </summary>
		protected static string[] MaybeWrap(string value)
		{
			if (value != null)
			{
				return new string[] { value };
			}
			return null;
		}

		/// <summary>
		/// Removes backslash escapes from the text.
		/// </summary>
		protected static string UnescapeBackslash(string escaped)
		{
			if (escaped == null)
			{
				return escaped;
			}
			int backslash = escaped.IndexOf('\\');
			if (backslash < 0)
			{
				return escaped;
			}
			int length = escaped.Length;
			StringBuilder result = new StringBuilder(length - 1);
			result.Append(escaped.ToCharArray(), 0, backslash);

			bool lastWasBackSlash = false;
			for (int offset = backslash; offset < length; offset++)
			{
				char c = escaped[offset];
				if (lastWasBackSlash)
				{
					result.Append(c);
					lastWasBackSlash = false;
				}
				else
				{
					if (c == '\\')
					{
						lastWasBackSlash = true;
					}
					else
					{
						result.Append(c);
					}
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// Converts a hexadecimal digit to its value.
		/// </summary>
		/// <returns>The digit's value, or -1 if the character is not a hexadecimal digit.</returns>
		protected static int ParseHexDigit(char c)
		{
			if (c >= '0' && c <= '9')
			{
				return c - '0';
			}
			if (c >= 'a' && c <= 'f')
			{
				return 10 + (c - 'a');
			}
			if (c >= 'A' && c <= 'F')
			{
				return 10 + (c - 'A');
			}
			return -1;
		}

		/// <summary>
		/// Determines whether the whole value has the given length and matches the value pattern.
		/// </summary>
		internal static bool IsValueMatch(string value, int length)
		{
			return value != null && length > 0 && length == value.Length && ValuePattern.Match(value).Success;
		}

		/// <summary>
		/// Determines whether the given part of the value matches the value pattern.
		/// </summary>
		internal static bool IsSubstringMatch(string value, int offset, int length)
		{
			return value != null && length > 0 && offset + length <= value.Length && ValuePattern.Match(value, offset, length).Success;
		}

		/// <summary>
		/// Parses the name/value pairs that follow the separator character.
		/// </summary>
		/// <returns>The pairs found, or null when the separator is missing.</returns>
		internal static IDictionary<string, string> ParseNameValuePairs(string uri)
		{
			int end = uri.IndexOf(';');
			if (end < 0)
			{
				return null;
			}
			var resultMap = new Dictionary<string, string>(3);
			string[] nameValueSubstrings = PairSeparator.Split(uri.Substring(end + 1));
			for (int i = 0; i < nameValueSubstrings.Length; i++)
			{
				string nameValueSubstring = nameValueSubstrings[i];
				AppendKeyValue(nameValueSubstring, resultMap);
			}
			return resultMap;
		}

		/// <summary>
		/// Splits a key/value pair and adds it, with its value decoded, to the map.
		/// </summary>
		private static void AppendKeyValue(string keyValue, IDictionary<string, string> result)
		{
			string[] parts = KeyValueSeparator.Split(keyValue, 2);
			if (parts.Length == 2)
			{
				string key = parts[0];
				string value = parts[1];
				try
				{
					value = UrlDecode(value);
					result[key] = value;
				}
				catch (Exception e)
				{
					throw new InvalidOperationException("", e);
				}
				result[key] = value;
			}
		}

		/// <summary>
		/// Collects every field that follows the prefix and ends at an unescaped end character.
		/// </summary>
		/// <returns>The fields found, or null when there are none.</returns>
		internal static string[] MatchPrefixedField(string prefix, string rawText, char endChar, bool trim)
		{
			int matchCount = rawText.Length;

			int index = 0, start = 0;
			bool done = false;
			IList<string> matches = null;
			while (index < matchCount)
			{
				index = rawText.IndexOf(prefix, index);
				if (index >= 0)
				{
					index += prefix.Length;
					start = index;
					done = false;
					while (!done)
					{
						index = rawText.IndexOf(endChar, index);
						if (index < 0)
						{
							index = rawText.Length;
							done = true;
						}
						else if (calculateSlashCount(rawText, index) % 2 != 0)
						{
							++index;
						}
						else
						{
							if (matches == null)
							{
								matches = new List<string>();
							}
							string token = UnescapeBackslash(rawText.Substring(start, index - start));
							if (trim)
							{
								token = token.Trim();
							}
							if (!string.IsNullOrEmpty(token))
							{
								matches.Add(token);
							}
							++index;
							done = true;
						}
					}
				}
				else
				{
					index = rawText.Length;
				}
			}
			if (matches == null || matches.Count == 0)
			{
				return null;
			}
			return ugsyrq.tnwkum(matches);
		}

		/// <summary>
		/// Counts the backslashes directly before the given position.
		/// </summary>
		private static int calculateSlashCount(string text, int position)
		{
			int slashCount = 0;
			int i = position - 1;
			while (i >= 0 && text[i] == '\\')
			{
				slashCount++;
				i--;
			}
			return slashCount;
		}

		/// <summary>
		/// Returns the first field that follows the prefix, or null when there is none.
		/// </summary>
		internal static string MatchSinglePrefixedField(string prefix, string rawText, char endChar, bool trim)
		{
			string[] values = MatchPrefixedField(prefix, rawText, endChar, trim);
			if (values != null)
			{
				return values[0];
			}
			return null;
		}

		/// <summary>
		/// Decodes plus signs and percent escapes in the text.
		/// </summary>
		protected static string UrlDecode(string encoded)
		{
			if (encoded == null)
			{
				return null;
			}
			char[] tokenChars = encoded.ToCharArray();
			int start = FindFirstEscape(tokenChars);
			if (start < 0)
			{
				return encoded;
			}
			int length = tokenChars.Length;
			StringBuilder value = new StringBuilder(Math.Max(0, length - 2));
			value.Append(tokenChars, 0, start);
			for (int i = start; i < length; i++)
			{
				char c = tokenChars[i];
				if (c == '+')
				{
					value.Append(' ');
				}
				else if (c == '%')
				{
					if (i >= length - 2)
					{
						value.Append('%');
					}
					else
					{
						int high = ParseHexDigit(tokenChars[++i]);
						int low = ParseHexDigit(tokenChars[++i]);
						if (high < 0 || low < 0)
						{
							value.Append('%');
							value.Append(tokenChars[i - 1]);
							value.Append(tokenChars[i]);
						}
						else
						{
							value.Append((char)((high << 4) + low));
						}
					}
				}
				else
				{
					value.Append(c);
				}
			}
			return value.ToString();
		}

		private static int FindFirstEscape(char[] chars)
		{
			int length = chars.Length;
			for (int start = 0; start < length; start++)
			{
				char c = chars[start];
				if (c == '+' || c == '%')
				{
					return start;
				}
			}
			return -1;
		}
	}
}
