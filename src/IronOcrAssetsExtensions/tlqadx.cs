/*
 * Holds one double and passes it to a non-null tlqaar target's yhwwlu; with a null target nothing
 * happens.
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqadx : tlqajx, tlqaez
	{
		private double amount;

		public double tgyhhy
		{
			get
			{
				return amount;
			}
			set
			{
				amount = value;
			}
		}

		public tlqadx(double amount)
		{
			tgyhhy = amount;
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target != null)
			{
				target.yhwwlu(tgyhhy);
			}
		}
	}
}
