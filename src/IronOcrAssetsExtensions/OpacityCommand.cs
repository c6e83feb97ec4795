/*
 * Holds an opacity as a Percentage and gives the actor a scaled number when executed.
 */
using IronOcr.Assets;
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class OpacityCommand : ScribeCommandBase, IScribeCommand
	{
		private Percentage opacity;

		public Percentage Opacity
		{
			get
			{
				return this.opacity;
			}
			set
			{
				this.opacity = value;
			}
		}

		public OpacityCommand(Percentage opacity) : base()
		{
			this.Opacity = opacity;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				// The percentage value is divided by a table constant before it is sent, so the
				// actor does not receive the raw percentage.
				actor.SetOpacity(this.Opacity.GetValue() / ConstantTable.GetDouble(4));
			}
		}
	}
}
