/*
 * Pairs a Descriptor with two boolean options and an integer value, all fixed at construction and
 * read-only afterwards.
 */
namespace IronOcr.Extensions
{
	internal sealed class DescriptorSetting
	{
		public Descriptor Descriptor { get; private set; }
		public bool FirstOption { get; private set; }
		public bool SecondOption { get; private set; }
		public int Value { get; private set; }
		/// <summary>
		/// The descriptor reference is stored as given, without a null check.
		/// </summary>
		public DescriptorSetting(Descriptor descriptor, bool firstOption, bool secondOption, int value)
		{
			this.Descriptor = descriptor;
			this.FirstOption = firstOption;
			this.SecondOption = secondOption;
			this.Value = value;
		}
	}
}
