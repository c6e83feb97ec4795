/*
 * Stores a style name and passes it to the actor's SetStyleName when executed. The constructor
 * does not check for null, so a null name is stored and forwarded.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class StyleNameCommand : ScribeCommandBase, IScribeCommand
	{
		private string styleName;

		public string StyleName
		{
			get
			{
				return this.styleName;
			}
			set
			{
				this.styleName = value;
			}
		}

		public StyleNameCommand(string styleName) : base()
		{
			this.StyleName = styleName;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetStyleName(this.StyleName);
			}
		}
	}
}
