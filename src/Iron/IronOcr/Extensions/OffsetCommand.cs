/*
 * Holds an X and Y offset pair that can be changed after creation, and passes both to the
 * visitor's tblink, X first.
 */
namespace IronOcr.Extensions
{
	internal sealed class OffsetCommand : iodhfk, iodgyp
	{
		private double _x;
		private double _y;

		public OffsetCommand(double x, double y)
		{
			this.X = x;
			this.Y = y;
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

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblink(this.X, this.Y);
			}
		}
	}
}
