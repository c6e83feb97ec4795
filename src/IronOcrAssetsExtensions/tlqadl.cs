/*
 * Stores four doubles and replays them, in constructor order, into a tlqaar target's yhwwko; a
 * null target is ignored.
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqadl : tlqajx, tlqaez
	{
		private double third;

		private double fourth;

		private double first;

		private double second;

		public double fjvhvi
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

		public double fjvhvj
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

		public double fjvhvk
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

		public double fjvhvl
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

		public tlqadl(double first, double second, double third, double fourth)
		{
			// The fields named third and fourth back fjvhvi and fjvhvj, so new tlqadl(1, 2, 3, 4)
			// gives fjvhvk=1, fjvhvl=2, fjvhvi=3, fjvhvj=4.
			fjvhvk = first;
			fjvhvl = second;
			fjvhvi = third;
			fjvhvj = fourth;
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target != null)
			{
				// The order matches the constructor, so that example calls yhwwko(1, 2, 3, 4).
				target.yhwwko(fjvhvk, fjvhvl, fjvhvi, fjvhvj);
			}
		}
	}
}
