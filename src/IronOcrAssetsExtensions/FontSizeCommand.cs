/*
 * Holds one font size and passes it to the actor's SetFontSize on execution. It does no range
 * checking.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class FontSizeCommand : ScribeCommandBase, IScribeCommand
	{
		private double size;

		public double Size
		{
			get
			{
				return this.size;
			}
			set
			{
				this.size = value;
			}
		}

		public FontSizeCommand(double size) : base()
		{
			this.Size = size;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetFontSize(this.Size);
			}
		}
	}
}
