/*
 * Carries a byte-based paint and sets it as the actor's foreground when executed. A null actor
 * skips the call.
 */
using IronOcr.Assets;
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class ForegroundCommand : ScribeCommandBase, IScribeCommand
	{
		private Paint<byte> foreground;

		public Paint<byte> Foreground
		{
			get
			{
				return this.foreground;
			}
			set
			{
				this.foreground = value;
			}
		}

		public ForegroundCommand(Paint<byte> foreground) : base()
		{
			// A null paint fails here, so a freshly built command always holds one.
			Guard.NotNull("gradient", foreground);
			this.Foreground = foreground;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetForeground(this.Foreground);
			}
		}
	}
}
