/*
 * Holds one tlqala value and, whenever applied to a non-null tlqaar target, hands it to
 * target.yhwwkn.
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqadk : tlqajx, tlqaez
	{
		private tlqala item;

		public tlqala uneemj
		{
			get
			{
				return item;
			}
			set
			{
				item = value;
			}
		}

		public tlqadk(tlqala item)
		{
			uneemj = item;
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target != null)
			{
				target.yhwwkn(uneemj);
			}
		}
	}
}
