/*
 * Carries one byte-based paint and hands it to an actor's SetBackground when executed. A null
 * actor is ignored.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class BackgroundCommand : ScribeCommandBase, IScribeCommand
	{
		private Paint<byte> background;

		public Paint<byte> Background
		{
			get
			{
				return this.background;
			}
			set
			{
				this.background = value;
			}
		}

		public BackgroundCommand(Paint<byte> background) : base()
		{
			// Null is rejected here, before any state is set. Later assignments through the setter
			// are not checked.
			Guard.NotNull("backgroundGradient", background);
			this.Background = background;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetBackground(this.Background);
			}
		}
	}
}
