/*
 * Holds an iodhgh paint and passes it to the visitor's tblimi, the counterpart of
 * PrimaryPaintCommand's tblilz.
 */
namespace IronOcr.Extensions
{
	internal sealed class SecondaryPaintCommand : iodhfk, iodgyp
	{
		private iodhgh _paint;

		public SecondaryPaintCommand(iodhgh paint)
		{
			this.Paint = paint;
		}

		public iodhgh Paint
		{
			get
			{
				return this._paint;
			}
			set
			{
				this._paint = value;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblimi(this.Paint);
			}
		}
	}
}
