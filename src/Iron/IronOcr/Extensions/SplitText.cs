/*
 * Holds a string and a set of split offsets; Head and Tail return the text before, or starting at,
 * the chosen offset.
 */
namespace IronOcr.Extensions
{
	internal sealed class SplitText
	{
		private readonly int count;

		private readonly string text;

		private readonly int[] positions;

		public int[] Positions
		{
			get
			{
				return positions;
			}
		}

		public int Count
		{
			get
			{
				return count;
			}
		}

		internal SplitText(string text, int[] positions)
		{
			this.text = text;
			this.positions = positions;
			count = positions.Length;
		}

		public string Tail(int index)
		{
			// Throws if index is outside Positions or the stored offset exceeds the text length.
			return text.Substring(Positions[index]);
		}

		public string Head(int index)
		{
			return text.Substring(iodiil.agynah(1), Positions[index]);
		}
	}
}
