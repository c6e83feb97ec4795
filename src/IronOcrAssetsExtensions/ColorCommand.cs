/*
 * Holds one colour as four doubles and passes them unchanged to the actor's SetColor when
 * executed. A null actor turns execution into a no-op.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class ColorCommand : ScribeCommandBase, IScribeCommand
	{
		private double alpha;

		private double red;

		private double green;

		private double blue;

		public double Alpha
		{
			get
			{
				return this.alpha;
			}
			set
			{
				this.alpha = value;
			}
		}

		public double Red
		{
			get
			{
				return this.red;
			}
			set
			{
				this.red = value;
			}
		}

		public double Green
		{
			get
			{
				return this.green;
			}
			set
			{
				this.green = value;
			}
		}

		public double Blue
		{
			get
			{
				return this.blue;
			}
			set
			{
				this.blue = value;
			}
		}

		/// <summary>
		/// Alpha comes first, and SetColor uses the same order. For example, new ColorCommand(1,
		/// 0.5, 0, 0) ends as SetColor(1, 0.5, 0, 0); calling it with red first would silently
		/// shift every channel by one position.
		/// </summary>
		public ColorCommand(double alpha, double red, double green, double blue) : base()
		{
			this.Alpha = alpha;
			this.Red = red;
			this.Green = green;
			this.Blue = blue;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetColor(this.Alpha, this.Red, this.Green, this.Blue);
			}
		}
	}
}
