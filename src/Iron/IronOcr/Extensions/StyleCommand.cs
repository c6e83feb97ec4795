/*
 * Holds an iodhgn style, replaceable through the Style setter, and passes it to the visitor's
 * tblimn when the visitor is not null.
 */
namespace IronOcr.Extensions
{
	internal sealed class StyleCommand : iodhfk, iodgyp
	{
		private iodhgn _style;

		public StyleCommand(iodhgn style)
		{
			this.Style = style;
		}

		public iodhgn Style
		{
			get
			{
				return this._style;
			}
			set
			{
				this._style = value;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblimn(this.Style);
			}
		}
	}
}
