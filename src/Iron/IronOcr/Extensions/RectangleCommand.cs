/*
 * Holds a rectangle as four settable doubles for position and size, and passes X, Y, Width and
 * Height in that order to the visitor's tblimo.
 */
namespace IronOcr.Extensions
{
	internal sealed class RectangleCommand : iodhfk, iodgyp
	{
		private double _width;
		private double _height;
		private double _x;
		private double _y;

		/// <summary>
		/// Each setter only stores its value, so assigning the fields out of parameter order has no
		/// effect. Width and height are not checked, so zero or negative sizes are stored as given.
		/// </summary>
		public RectangleCommand(double x, double y, double width, double height)
		{
			this.X = x;
			this.Height = height;
			this.Y = y;
			this.Width = width;
		}

		public double Width
		{
			get
			{
				return this._width;
			}
			set
			{
				this._width = value;
			}
		}

		public double Height
		{
			get
			{
				return this._height;
			}
			set
			{
				this._height = value;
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

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblimo(this.X, this.Y, this.Width, this.Height);
			}
		}
	}
}
