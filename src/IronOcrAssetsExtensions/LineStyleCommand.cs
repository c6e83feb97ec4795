/*
 * Stores a LineStyle and applies it through the actor's SetLineStyle on execution. A null actor is
 * ignored.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class LineStyleCommand : ScribeCommandBase, IScribeCommand
	{
		private LineStyle lineStyle;

		public LineStyle Style
		{
			get
			{
				return this.lineStyle;
			}
			set
			{
				this.lineStyle = value;
			}
		}

		public LineStyleCommand(LineStyle style) : base()
		{
			this.Style = style;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetLineStyle(this.Style);
			}
		}
	}
}
