/*
 * Read-only value type that bundles three component objects with a float score, each exposed
 * through a getter over a private field.
 */
namespace IronOcr.Extensions
{
	internal struct ResultParts
	{
		public ugsxax First
		{
			get
			{
				return this.first;
			}
		}
		public ugsxbd Second
		{
			get
			{
				return this.second;
			}
		}
		public ugsxbe Third
		{
			get
			{
				return this.third;
			}
		}
		public float Score
		{
			get
			{
				return this.score;
			}
		}
		private ugsxax first;
		private ugsxbd second;
		private ugsxbe third;
		private float score;
	}
}
