/*
 * Stores a PaintStyle and applies it as the actor's stroke when executed, skipping a null actor.
 */
using IronOcr.Assets;
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class StrokeCommand : ScribeCommandBase, IScribeCommand
	{
		private PaintStyle stroke;

		public PaintStyle Stroke
		{
			get
			{
				return this.stroke;
			}
			set
			{
				this.stroke = value;
			}
		}

		public StrokeCommand(PaintStyle stroke) : base()
		{
			this.Stroke = stroke;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetStroke(this.Stroke);
			}
		}
	}
}
