using System;
using System.Text;

namespace IronOcr.Assets.Extensions
{
	/// <summary>
	/// Helper methods for splitting delimited strings.
	/// </summary>
	internal static class StringPartitionExtensions
	{
		/// <summary>
		/// Removes the delimiter from a string and joins its fixed-length
		/// partitions again with the delimiter.
		/// </summary>
		/// <param name="value">The value to split up.</param>
		/// <param name="partitionLength">The maximum length of
		/// each partition.</param>
		/// <returns>A string containing all the partitions, separated by the delimiter.</returns>
		/// <exception cref="System.ArgumentNullException"><c>The delimited string
		/// was null.</c></exception>
		/// <exception cref="System.ArgumentOutOfRangeException"><c>The partition
		/// length was less than zero.</c></exception>
		public static string SplitIntoPartitions(string value, int partitionLength)
		{
			if (value == null)
			{
				throw new ArgumentNullException(value);
			}
			if (partitionLength < 0)
			{
				throw new ArgumentOutOfRangeException(
					tlpziq.toyflg(tlqbmy.cxgscu("", 61050), tlqbmv.cxgscu(319)));
			}


			{
				char delimiter = (char)tlqbmv.cxgscu(69);
				string[] parts = value.Split(delimiter);
				string processedValue = string.Join(string.Empty, parts);

				value = processedValue;
			}

			{
				if (partitionLength == 0)
				{
					return value;
				}
			}

			var sb = new StringBuilder();
			var start = 0;
			var originalLength = value.Length;
			while (start < originalLength)
			{
				if (start != 0)
				{
					sb.Append((char)tlqbmv.cxgscu(69));
				}
				if (start + partitionLength < originalLength)
				{
					sb.Append(value.Substring(start, partitionLength));
				}
				else
				{
					sb.Append(value.Substring(start, originalLength - start));
				}
				start += partitionLength;
			}

			return sb.ToString();
		}
	}
}
