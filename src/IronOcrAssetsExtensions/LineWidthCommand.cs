/*
 * Stores a stroke width as a Length and passes it to the actor's SetLineWidth on execution.
 */
using IronOcr.Assets;
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class LineWidthCommand : ScribeCommandBase, IScribeCommand
	{
		private Length width;

		public Length Width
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

		/// <summary>
		/// A plain number is wrapped in a Length, so both constructors end with the same stored
		/// type.
		/// </summary>
		public LineWidthCommand(double width) : this(new Length(width))
		{
		}

		public LineWidthCommand(Length width) : base()
		{
			this.Width = width;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetLineWidth(this.Width);
			}
		}
	}
}
