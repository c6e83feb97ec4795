/*
 * Stores four doubles and forwards them, in constructor order, to a non-null tlqaar target's
 * yhwwlt.
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqadw : tlqajx, tlqaez
	{
		private double third;

		private double fourth;

		private double first;

		private double second;

		public double jyoxuu
		{
			get
			{
				return third;
			}
			set
			{
				third = value;
			}
		}

		public double jyoxuv
		{
			get
			{
				return fourth;
			}
			set
			{
				fourth = value;
			}
		}

		public double jyoxuw
		{
			get
			{
				return first;
			}
			set
			{
				first = value;
			}
		}

		public double jyoxux
		{
			get
			{
				return second;
			}
			set
			{
				second = value;
			}
		}

		public tlqadw(double first, double second, double third, double fourth)
		{
			// The fields named third and fourth back jyoxuu and jyoxuv, so new tlqadw(1, 2, 3, 4)
			// sets jyoxuw=1, jyoxux=2, jyoxuu=3, jyoxuv=4.
			jyoxuw = first;
			jyoxux = second;
			jyoxuu = third;
			jyoxuv = fourth;
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target != null)
			{
				// That example calls yhwwlt(1, 2, 3, 4).
				target.yhwwlt(jyoxuw, jyoxux, jyoxuu, jyoxuv);
			}
		}
	}
}
