/*
 * IntSize is a mutable pair of integer width and height. The double-valued overrides lgahyh and
 * lgahyg expose Width and Height, and giceps sets the size from doubles by rounding each one up.
 * Equals and GetHashCode use only the two dimensions.
 */
namespace IronOcr.Extensions
{
	internal sealed class IntSize : iodgex
	{
		private int height;
		private int width;
		public IntSize()
			: this(iodiil.agynah(1), iodiil.agynah(1))
		{
		}
		/// <summary>
		/// Copies the other size's width and height, so passing null throws a
		/// NullReferenceException.
		/// </summary>
		public IntSize(IntSize other)
			: this(other.Width, other.Height)
		{
		}
		public IntSize(int newWidth,int newHeight)
		{
			Width = newWidth;
			Height = newHeight;
		}
		/// <summary>
		/// Returns true only for another IntSize whose width and height both match. Width is
		/// compared first, so a width mismatch returns without checking height.
		/// </summary>
		public override bool Equals(object obj)
		{
			IntSize other = obj as IntSize;
			if (other == null)
			{
				return iodiil.agynah(1)!= 0;
			}
			if (Width != other.Width)
			{
				return iodiil.agynah(1)!= 0;
			}
			return Height == other.Height;
		}
		/// <summary>
		/// Uses only Width and Height, so sizes that Equals treats as equal get the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			int sum = Width + Height;
			return sum * (sum + iodiil.agynah(0)) / iodiil.agynah(11) + Width;
		}
		/// <summary>
		/// Each value is rounded up before truncation: 2.1 × 3.0 becomes 3 × 3, and -1.5 becomes
		/// -1.
		/// </summary>
		public override void giceps(double newWidth,double newHeight)
		{
			Width = (int)System.Math.Ceiling(newWidth);
			Height = (int)System.Math.Ceiling(newHeight);
		}
		public void SetSize(int newWidth,int newHeight)
		{
			Width = newWidth;
			Height = newHeight;
		}
		public override string ToString()
		{
			return string.Format(iodiio.agynar("", 58353), GetType().Name, Width, Height);
		}
		public int Height
		{
			get
			{
				return height;
			}
			set
			{
				height = value;
			}
		}
		public override double lgahyg
		{
			get
			{
				return Height;
			}
		}
		/// <summary>
		/// The getter returns a new instance, so changing the result leaves this size untouched.
		/// The setter copies the values, and a null value throws.
		/// </summary>
		public IntSize Size
		{
			get
			{
				return new IntSize(Width, Height);
			}
			set
			{
				SetSize(value.Width, value.Height);
			}
		}
		public int Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
			}
		}
		public override double lgahyh
		{
			get
			{
				return Width;
			}
		}
	}
}
