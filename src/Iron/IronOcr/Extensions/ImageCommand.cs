/*
 * Places an image at a position with a size and a mode, and passes all of these plus the image to
 * the visitor's tblimc. Every public constructor chains to the private one, which passes the image
 * to iodhcv.routrp and stores it before the position, size and mode are set.
 */
namespace IronOcr.Extensions
{
	internal sealed class ImageCommand : iodhfk, iodgyp
	{
		/// <summary>
		/// _image is readonly, so it is fixed at construction, while position, size and mode stay
		/// settable.
		/// </summary>
		private readonly iodhjo<byte> _image;
		private iodhfy _mode;
		private double _height;
		private double _width;
		private double _x;
		private double _y;

		/// <summary>
		/// When the mode is left out, both short forms use iodiil.agynah(1553) cast to iodhfy.
		/// </summary>
		public ImageCommand(double x, double y, iodhjo<byte> image) : this(x, y, (iodhfy)iodiil.agynah(1553), image)
		{
		}

		public ImageCommand(double x, double y, iodhfy mode, iodhjo<byte> image) : this(image)
		{
			this.X = x;
			this.Y = y;
			// Without bounds, the size is taken from the image's lcaehj and lcaegv.
			this.Width = this._image.lcaehj;
			this.Height = this._image.lcaegv;
			this.Mode = mode;
		}

		public ImageCommand(iodhne bounds, iodhjo<byte> image) : this(bounds, (iodhfy)iodiil.agynah(1553), image)
		{
		}

		public ImageCommand(iodhne bounds, iodhfy mode, iodhjo<byte> image) : this(image)
		{
			// With bounds, X, Y, Width and Height are read from riglvw, riglvx, riglvv and riglvq.
			iodhcv.routrp(iodiio.agynar("", 58639), bounds);
			this.X = bounds.riglvw;
			this.Y = bounds.riglvx;
			this.Width = bounds.riglvv;
			this.Height = bounds.riglvq;
			this.Mode = mode;
		}

		private ImageCommand(iodhjo<byte> image)
		{
			iodhcv.routrp(iodiio.agynar("", 62911), image);
			this._image = image;
		}

		public iodhfy Mode
		{
			get
			{
				return this._mode;
			}
			set
			{
				this._mode = value;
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
				visitor.tblimc(this.X, this.Y, this.Width, this.Height, this.Mode, this._image);
			}
		}
	}
}
