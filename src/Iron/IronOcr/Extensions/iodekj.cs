/*
 * Defines an iodeki subtype whose instances start from the class's static defaultData; xxkwpv
 * clones through the copy constructor, which then hands the source to xxkwpx.
 */
namespace IronOcr.Extensions
{
	internal sealed class iodekj : iodeki
	{
		public override string yqjxtl
		{
			get
			{
				return iodiio.agynar("\t", 59637);
			}
		}

		public iodekj()
			: base(iodekj.defaultData)
		{
		}

		public iodekj(iodekj other)
			: base(iodekj.defaultData)
		{
			this.xxkwpx(other);
		}

		public override int xxkwpy()
		{
			return iodiil.agynah(44);
		}

		public override iodddd xxkwpv()
		{
			return new iodekj(this);
		}

		private static readonly byte[] defaultData;
	}
}
