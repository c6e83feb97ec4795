/*
 * Holds one string, null included, and passes it unchanged to a non-null tlqaar target's yhwwlq.
 */
namespace IronOcr.Assets.Extensions
{
	internal sealed class tlqadt : tlqajx, tlqaez
	{
		private string text;

		public string juaedx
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

		public tlqadt(string text)
		{
			juaedx = text;
		}

		void tlqaez.yuqare(tlqaar target)
		{
			if (target != null)
			{
				target.yhwwlq(juaedx);
			}
		}
	}
}
