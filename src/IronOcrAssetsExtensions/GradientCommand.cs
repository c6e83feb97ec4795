/*
 * Combines a byte gradient with a placement rectangle and an orientation, then calls the actor's
 * SetGradient with all six when executed. Two public constructor families take the rectangle from
 * explicit coordinates or from a BoundingBox. The coordinate form sizes the rectangle from the
 * gradient itself. Every path chains to the private constructor first, so the gradient is checked
 * and stored before any placement is set.
 */
using IronOcr.Assets;
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class GradientCommand : ScribeCommandBase, IScribeCommand
	{
		/// <summary>
		/// Set only by the private constructor and never replaced afterwards. Position, size and
		/// orientation stay mutable.
		/// </summary>
		private readonly Gradient<byte> gradient;

		private GradientOrientation orientation;

		private double height;

		private double width;

		private double x;

		private double y;

		public GradientOrientation Orientation
		{
			get
			{
				return this.orientation;
			}
			set
			{
				this.orientation = value;
			}
		}

		public double Height
		{
			get
			{
				return this.height;
			}
			set
			{
				this.height = value;
			}
		}

		public double Width
		{
			get
			{
				return this.width;
			}
			set
			{
				this.width = value;
			}
		}

		public double X
		{
			get
			{
				return this.x;
			}
			set
			{
				this.x = value;
			}
		}

		public double Y
		{
			get
			{
				return this.y;
			}
			set
			{
				this.y = value;
			}
		}

		/// <summary>
		/// Orientation defaults to Vertical here and in the BoundingBox overload.
		/// </summary>
		public GradientCommand(double x, double y, Gradient<byte> gradient) : this(x, y, GradientOrientation.Vertical, gradient)
		{
		}

		/// <summary>
		/// Width and height are copied from the gradient, with height converted to double. For
		/// example, a 200 by 40 gradient placed at (5, 8) executes as SetGradient(5, 8, 200, 40,
		/// Vertical, gradient).
		/// </summary>
		public GradientCommand(double x, double y, GradientOrientation orientation, Gradient<byte> gradient) : this(gradient)
		{
			this.X = x;
			this.Y = y;
			this.Width = this.gradient.Width;
			this.Height = (double)this.gradient.Height;
			this.Orientation = orientation;
		}

		public GradientCommand(BoundingBox source, Gradient<byte> gradient) : this(source, GradientOrientation.Vertical, gradient)
		{
		}

		/// <summary>
		/// The gradient check in the chained constructor runs before the source check, so if both
		/// are null the gradient error is raised.
		/// </summary>
		public GradientCommand(BoundingBox source, GradientOrientation orientation, Gradient<byte> gradient) : this(gradient)
		{
			Guard.NotNull("source", source);
			this.X = source.X;
			this.Y = source.Y;
			this.Width = source.Width;
			this.Height = (double)source.Height;
			this.Orientation = orientation;
		}

		/// <summary>
		/// This is the single place that validates and assigns the gradient, which every public
		/// constructor relies on.
		/// </summary>
		private GradientCommand(Gradient<byte> gradient) : base()
		{
			Guard.NotNull("backgroundGradient", gradient);
			this.gradient = gradient;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetGradient(this.X, this.Y, this.Width, this.Height, this.Orientation, this.gradient);
			}
		}
	}
}
