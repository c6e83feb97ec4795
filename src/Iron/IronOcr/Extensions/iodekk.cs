/*
 * Defines an iodeki subtype whose defaultData is a new byte array sized by iodiil.agynah(59), the
 * same call xxkwpy returns; xxkwpv clones through the copy constructor.
 */
namespace IronOcr.Extensions
{
	internal sealed class iodekk : iodeki
	{
		public override string yqjxtl
		{
			get
			{
				return iodiio.agynar("\t", 59997);
			}
		}

		public iodekk()
			: base(iodekk.defaultData)
		{
		}

		public iodekk(iodekk other)
			: base(iodekk.defaultData)
		{
			this.xxkwpx(other);
		}

		public override int xxkwpy()
		{
			return iodiil.agynah(59);
		}

		public override iodddd xxkwpv()
		{
			return new iodekk(this);
		}

		private static readonly byte[] defaultData = new byte[iodiil.agynah(59)];
	}
}
