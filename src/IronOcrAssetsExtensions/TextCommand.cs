/*
 * Carries a string and sets it on the actor through SetText when executed. A null actor means
 * nothing happens.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class TextCommand : ScribeCommandBase, IScribeCommand
	{
		private string text;

		public string Text
		{
			get
			{
				return this.text;
			}
			set
			{
				this.text = value;
			}
		}

		public TextCommand(string text)
		{
			// Null text is rejected at construction; an empty string is accepted.
			Guard.NotNull("text", text);
			this.Text = text;
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetText(this.Text);
			}
		}
	}
}
