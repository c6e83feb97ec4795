/*
 * Exposes twelve shared message values, each built once in the static constructor by passing an
 * empty string and an integer to iodiio.agynar and wrapping the result in an iodewc.
 */
namespace IronOcr.Extensions
{
	abstract class MessageTexts
	{
		public static readonly iodewc Message1;
		public static readonly iodewc Message2;
		public static readonly iodewc Message3;
		public static readonly iodewc Message4;
		public static readonly iodewc Message5;
		public static readonly iodewc Message6;
		public static readonly iodewc Message7;
		public static readonly iodewc Message8;
		public static readonly iodewc Message9;
		public static readonly iodewc Message10;
		public static readonly iodewc Message11;
		public static readonly iodewc Message12;
		/// <summary>
		/// Being protected on an abstract class, this constructor can run only as part of a derived
		/// type's construction.
		/// </summary>
		protected MessageTexts()
		{
		}
		/// <summary>
		/// Runs once, before the first access to any field, and is the only place these readonly
		/// fields can be assigned.
		/// </summary>
		static MessageTexts()
		{
			Message1 = new iodewc(iodiio.agynar("", 57626));
			Message2 = new iodewc(iodiio.agynar("", 57566));
			Message3 = new iodewc(iodiio.agynar("", 58351));
			Message4 = new iodewc(iodiio.agynar("", 58947));
			Message5 = new iodewc(iodiio.agynar("", 60570));
			Message6 = new iodewc(iodiio.agynar("", 58692));
			Message7 = new iodewc(iodiio.agynar("", 57344));
			// Uses the same arguments as Message7.
			Message8 = new iodewc(iodiio.agynar("", 57344));
			Message9 = new iodewc(iodiio.agynar("", 63312));
			Message10 = new iodewc(iodiio.agynar("", 58819));
			Message11 = new iodewc(iodiio.agynar("", 61360));
			Message12 = new iodewc(iodiio.agynar("", 63187));
		}
	}
}
