/*
 * Keeps three coordinate pairs and forwards them to the actor's CurveTo when executed. Execution
 * is skipped if the actor is null.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class CurveCommand : ScribeCommandBase, IScribeCommand
	{
		private double y3;

		private double x1;

		private double y1;

		private double x2;

		private double y2;

		private double x3;

		public double Y3
		{
			get
			{
				return this.y3;
			}
			set
			{
				this.y3 = value;
			}
		}

		public double X1
		{
			get
			{
				return this.x1;
			}
			set
			{
				this.x1 = value;
			}
		}

		public double Y1
		{
			get
			{
				return this.y1;
			}
			set
			{
				this.y1 = value;
			}
		}

		public double X2
		{
			get
			{
				return this.x2;
			}
			set
			{
				this.x2 = value;
			}
		}

		public double Y2
		{
			get
			{
				return this.y2;
			}
			set
			{
				this.y2 = value;
			}
		}

		public double X3
		{
			get
			{
				return this.x3;
			}
			set
			{
				this.x3 = value;
			}
		}

		/// <summary>
		/// The fields are declared with y3 first, but the constructor and Execute both use the
		/// order x1, y1, x2, y2, x3, y3. For example, (0,0,5,10,10,0) reaches CurveTo as
		/// (0,0,5,10,10,0), so call sites must follow the parameter order, not the field order.
		/// </summary>
		public CurveCommand(double x1, double y1, double x2, double y2, double x3, double y3) : base()
		{
			this.X1 = x1;
			this.Y1 = y1;
			this.X2 = x2;
			this.Y2 = y2;
			this.X3 = x3;
			this.Y3 = y3;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.CurveTo(this.X1, this.Y1, this.X2, this.Y2, this.X3, this.Y3);
			}
		}
	}
}
