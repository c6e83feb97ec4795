/*
 * Stores two doubles and forwards them, first then second, to a non-null tlqaar target's yhwwlk,
 * so new tlqadn(3, 5) calls yhwwlk(3, 5).
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqadn : tlqajx, tlqaez
	{
		private double first;

		private double second;

		public double svxlxk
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

		public double svxlxl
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

		public tlqadn(double first, double second)
		{
			svxlxk = first;
			svxlxl = second;
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target != null)
			{
				target.yhwwlk(svxlxk, svxlxl);
			}
		}
	}
}
