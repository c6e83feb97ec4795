/*
 * Holds six doubles and forwards them unchanged to the actor's SetTransform when executed.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class TransformCommand : ScribeCommandBase, IScribeCommand
	{
		private double offsetY;

		private double m21;

		private double m22;

		private double offsetX;

		private double m11;

		private double m12;

		public double OffsetY
		{
			get
			{
				return this.offsetY;
			}
			set
			{
				this.offsetY = value;
			}
		}

		public double M21
		{
			get
			{
				return this.m21;
			}
			set
			{
				this.m21 = value;
			}
		}

		public double M22
		{
			get
			{
				return this.m22;
			}
			set
			{
				this.m22 = value;
			}
		}

		public double OffsetX
		{
			get
			{
				return this.offsetX;
			}
			set
			{
				this.offsetX = value;
			}
		}

		public double M11
		{
			get
			{
				return this.m11;
			}
			set
			{
				this.m11 = value;
			}
		}

		public double M12
		{
			get
			{
				return this.m12;
			}
			set
			{
				this.m12 = value;
			}
		}

		/// <summary>
		/// The parameter order is m11, m12, m21, m22, offsetX, offsetY, and Execute passes them in
		/// the same order. The field declaration order differs and has no effect. For example, (1,
		/// 0, 0, 1, 5, 7) reaches SetTransform as (1, 0, 0, 1, 5, 7).
		/// </summary>
		public TransformCommand(double m11, double m12, double m21, double m22, double offsetX, double offsetY) : base()
		{
			this.M11 = m11;
			this.M12 = m12;
			this.M21 = m21;
			this.M22 = m22;
			this.OffsetX = offsetX;
			this.OffsetY = offsetY;
		}

		/// <summary>
		/// A null actor skips the call. Otherwise the current property values are read at the
		/// moment of execution.
		/// </summary>
		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetTransform(this.M11, this.M12, this.M21, this.M22, this.OffsetX, this.OffsetY);
			}
		}
	}
}
