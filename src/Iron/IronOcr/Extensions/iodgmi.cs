/*
 * Holds four float components and passes its base type three derived values: a shared iodiil
 * constant minus one of the first three components and minus the fourth. Equality checks all four
 * components pairwise through iodgee.lcqqwg.
 */
namespace IronOcr.Extensions
{
	internal sealed class iodgmi : iodgmo
	{
		private readonly float fourthComponent;

		private readonly float firstComponent;

		private readonly float secondComponent;

		private readonly float thirdComponent;

		public float hvftgz => fourthComponent;

		public float hvftha => firstComponent;

		public float hvfthb => secondComponent;

		public float hvfthc => thirdComponent;

		/// <summary>
		/// Divides each int by the same iodiil.agynaj(11) value and hands the results to the float
		/// constructor.
		/// </summary>
		public iodgmi(int first, int second, int third, int fourth) : this(first / iodiil.agynaj(11), second / iodiil.agynaj(11), third / iodiil.agynaj(11), fourth / iodiil.agynaj(11))
		{
		}

		public iodgmi(float first, float second, float third, float fourth) : base(iodiil.agynah(11), iodiil.agynaj(2) - first - fourth, iodiil.agynaj(2) - second - fourth, iodiil.agynaj(2) - third - fourth)
		{
			// Stored components pass through the inherited nvadld; the base values above use the
			// raw arguments.
			firstComponent = nvadld(first);
			secondComponent = nvadld(second);
			thirdComponent = nvadld(third);
			fourthComponent = nvadld(fourth);
		}

		public override bool Equals(object obj)
		{
			iodgmi other = obj as iodgmi;
			if (other == null)
			{
				return false;
			}
			if (!iodgee.lcqqwg(hvftha, other.hvftha))
			{
				return false;
			}
			if (!iodgee.lcqqwg(hvfthb, other.hvfthb))
			{
				return false;
			}
			if (!iodgee.lcqqwg(hvfthc, other.hvfthc))
			{
				return false;
			}
			return iodgee.lcqqwg(hvftgz, other.hvftgz);
		}

		public override int GetHashCode()
		{
			return hvftha.GetHashCode() ^ hvfthb.GetHashCode() ^ hvfthc.GetHashCode() ^ hvftgz.GetHashCode();
		}
	}
}
