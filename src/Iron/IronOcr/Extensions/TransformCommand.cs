/*
 * Holds six settable doubles, named like the four cells of a two-by-two matrix plus an X and Y
 * offset, and when visited passes them to tblime as M11, M12, M21, M22, OffsetX, OffsetY.
 */
namespace IronOcr.Extensions
{
	internal sealed class TransformCommand : iodhfk, iodgyp
	{
		/// <summary>
		/// The order in which the fields are declared has no effect; only the argument order in the
		/// tblime call matters.
		/// </summary>
		private double _offsetY;
		private double _m11;
		private double _m12;
		private double _m21;
		private double _m22;
		private double _offsetX;

		/// <summary>
		/// Parameters map one-to-one onto properties in the order of the tblime call, so (1, 0, 0,
		/// 1, 5, 7) reaches the visitor as the same six arguments, unchanged.
		/// </summary>
		public TransformCommand(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
		{
			this.M11 = m11;
			this.M12 = m12;
			this.M21 = m21;
			this.M22 = m22;
			this.OffsetX = offsetX;
			this.OffsetY = offsetY;
		}

		public double OffsetY
		{
			get
			{
				return this._offsetY;
			}
			set
			{
				this._offsetY = value;
			}
		}

		public double M11
		{
			get
			{
				return this._m11;
			}
			set
			{
				this._m11 = value;
			}
		}

		public double M12
		{
			get
			{
				return this._m12;
			}
			set
			{
				this._m12 = value;
			}
		}

		public double M21
		{
			get
			{
				return this._m21;
			}
			set
			{
				this._m21 = value;
			}
		}

		public double M22
		{
			get
			{
				return this._m22;
			}
			set
			{
				this._m22 = value;
			}
		}

		public double OffsetX
		{
			get
			{
				return this._offsetX;
			}
			set
			{
				this._offsetX = value;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblime(this.M11, this.M12, this.M21, this.M22, this.OffsetX, this.OffsetY);
			}
		}
	}
}
