/*
 * Supplies integer constants as part of an internal, sealed, partial class.
 */
namespace IronOcr.Extensions
{
	internal sealed partial class ExtensionConstants
	{
		public const int FirstValue = 0;
		public const int SecondValue = 0;
		public const int ThirdValue = 2;
		public const int FourthValue = 3;
		public const int FifthValue = 4;

		/// <summary>
		/// Instances can be created, although every member shown here is a compile-time constant.
		/// </summary>
		public ExtensionConstants() : base() { }
	}
}
