/*
 * Holds an iodhft shape, replaceable through the Shape setter, and passes it to the visitor's
 * tblima when the visitor is not null.
 */
namespace IronOcr.Extensions
{
	internal sealed class ShapeCommand : iodhfk, iodgyp
	{
		private iodhft _shape;

		public ShapeCommand(iodhft shape)
		{
			this.Shape = shape;
		}

		public iodhft Shape
		{
			get
			{
				return this._shape;
			}
			set
			{
				this._shape = value;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblima(this.Shape);
			}
		}
	}
}
