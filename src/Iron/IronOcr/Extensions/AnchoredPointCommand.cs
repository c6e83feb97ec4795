/*
 * Holds a point and an iodhgx anchor, all settable after construction, and passes X, Y and Anchor
 * in that order to the visitor's tblimb.
 */
namespace IronOcr.Extensions
{
	internal sealed class AnchoredPointCommand : iodhfk, iodgyp
	{
		private iodhgx _anchor;
		private double _x;
		private double _y;

		public AnchoredPointCommand(double x, double y, iodhgx anchor)
		{
			this.X = x;
			this.Y = y;
			this.Anchor = anchor;
		}

		public iodhgx Anchor
		{
			get
			{
				return this._anchor;
			}
			set
			{
				this._anchor = value;
			}
		}

		public double X
		{
			get
			{
				return this._x;
			}
			set
			{
				this._x = value;
			}
		}

		public double Y
		{
			get
			{
				return this._y;
			}
			set
			{
				this._y = value;
			}
		}

		/// <summary>
		/// This is an explicit interface implementation, so it can only be called through an iodgyp
		/// reference; a null visitor does nothing.
		/// </summary>
		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblimb(this.X, this.Y, this.Anchor);
			}
		}
	}
}
