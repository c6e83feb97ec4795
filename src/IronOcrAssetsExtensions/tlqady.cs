/*
 * Stores six doubles and forwards them, in constructor order, to a non-null tlqaar target's
 * yhwwlv.
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqady : tlqajx, tlqaez
	{
		private double sixth;

		private double fifth;

		private double third;

		private double fourth;

		private double first;

		private double second;

		public double elpyac
		{
			get
			{
				return sixth;
			}
			set
			{
				sixth = value;
			}
		}

		public double elpyad
		{
			get
			{
				return fifth;
			}
			set
			{
				fifth = value;
			}
		}

		public double elpyae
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

		public double elpyaf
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

		public double elpyag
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

		public double elpyah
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

		public tlqady(double first, double second, double third, double fourth, double fifth, double sixth)
		{
			// Each property backs the field with the matching ordinal name, so new tlqady(1, 2, 3,
			// 4, 5, 6) sets elpyag=1, elpyah=2, elpyae=3, elpyaf=4, elpyad=5, elpyac=6.
			elpyag = first;
			elpyah = second;
			elpyae = third;
			elpyaf = fourth;
			elpyad = fifth;
			elpyac = sixth;
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target != null)
			{
				// That example calls yhwwlv(1, 2, 3, 4, 5, 6). The properties are read at call
				// time, so values set after construction are the ones sent.
				target.yhwwlv(elpyag, elpyah, elpyae, elpyaf, elpyad, elpyac);
			}
		}
	}
}
