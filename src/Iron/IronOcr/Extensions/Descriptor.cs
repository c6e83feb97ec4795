/*
 * Holds a fixed record of a name, a number and five boolean flags, each set once by the internal
 * constructor and read-only afterwards.
 */
namespace IronOcr.Extensions
{
	internal sealed class Descriptor
	{
		public string Name { get; private set; }
		public int Number { get; private set; }
		public bool FirstFlag { get; private set; }
		public bool SecondFlag { get; private set; }
		public bool ThirdFlag { get; private set; }
		public bool FourthFlag { get; private set; }
		public bool FifthFlag { get; private set; }
		/// <summary>
		/// The fifth flag defaults to false, so callers may pass only four flags; the order of
		/// assignments in the body has no effect.
		/// </summary>
		internal Descriptor(string name, int number, bool firstFlag, bool secondFlag, bool thirdFlag, bool fourthFlag, bool fifthFlag = false)
		{
			this.Name = name;
			this.SecondFlag = secondFlag;
			this.Number = number;
			this.FirstFlag = firstFlag;
			this.ThirdFlag = thirdFlag;
			this.FifthFlag = fifthFlag;
			this.FourthFlag = fourthFlag;
		}
	}
}
