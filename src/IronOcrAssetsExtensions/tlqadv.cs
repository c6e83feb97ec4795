/*
 * Holds a string and four doubles and forwards them to a non-null tlqaar target's yhwwls, the
 * string first and then the doubles in constructor order.
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqadv : tlqajx, tlqaez
	{
		private string text;

		private double fourth;

		private double third;

		private double first;

		private double second;

		public string mkuvlu
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		public double Value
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

		public double mkuvlv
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

		public double mkuvlw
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

		public double mkuvlx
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

		public tlqadv(string text, double first, double second, double third, double fourth)
		{
			// Value backs the field named fourth, so new tlqadv("a", 1, 2, 3, 4) sets mkuvlw=1,
			// mkuvlx=2, mkuvlv=3, Value=4.
			mkuvlu = text;
			mkuvlw = first;
			mkuvlx = second;
			mkuvlv = third;
			Value = fourth;
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target != null)
			{
				// That example calls yhwwls("a", 1, 2, 3, 4).
				target.yhwwls(mkuvlu, mkuvlw, mkuvlx, mkuvlv, Value);
			}
		}
	}
}
