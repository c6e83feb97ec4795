/*
 * Stores integer-array ranges and their names in two parallel lists.
 */
namespace IronOcr.Extensions
{
	using System.Collections.Generic;

	internal sealed class CodeRangeTable
	{
		private List<int[]> ranges = new List<int[]>();

		private List<string> names = new List<string>();

		private void AddRange(int[] range, string name)
		{
			// Appending to both lists keeps each range and its name at the same index.
			ranges.Add(range);
			names.Add(name);
		}
	}
}
