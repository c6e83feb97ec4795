/*
 * Abstract base for items that write themselves to a stream. It passes an empty name and a new
 * iodgfn to its iodgfh base. It stores a context and two flags, each set through its own setter.
 */
using System.IO;

namespace IronOcr.Extensions
{
	internal abstract class iodgic : iodgfh, iodgia, iodggd
	{
		protected iodgkv gxxwxc;

		protected bool gxxwxd;

		protected bool gxxwxe;

		protected iodgic()
			: base(string.Empty, new iodgfn())
		{
		}

		public abstract void xrmycy(Stream output);

		/// <summary>
		/// Converts the integer to its decimal text with ToString and hands that string to
		/// iodgfk.bdjutg for byte conversion.
		/// </summary>
		public byte[] iarewn(int value)
		{
			return iodgfk.bdjutg(value.ToString());
		}

		public override bool xhomju()
		{
			return iodiil.agynah(1) != 0;
		}

		public void xhomjv(bool value)
		{
			gxxwxd = value;
		}

		public void xhomjw(bool value)
		{
			gxxwxe = value;
		}

		public void xhomjx(iodgkv context)
		{
			gxxwxc = context;
		}
	}
}
