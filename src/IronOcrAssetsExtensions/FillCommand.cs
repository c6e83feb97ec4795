/*
 * Stores a PaintStyle and applies it through the actor's SetFill when executed, doing nothing for
 * a null actor.
 */
using IronOcr.Assets;
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class FillCommand : ScribeCommandBase, IScribeCommand
	{
		private PaintStyle fill;

		public PaintStyle Fill
		{
			get
			{
				return this.fill;
			}
			set
			{
				this.fill = value;
			}
		}

		public FillCommand(PaintStyle fill) : base()
		{
			this.Fill = fill;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetFill(this.Fill);
			}
		}
	}
}
