/*
 * Stores a horizontal offset, a vertical offset and an alignment mode, and replays them on an
 * actor through SetAlignment. The properties are settable, so Execute forwards whatever they hold
 * when it runs, not necessarily the constructor's values.
 */
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class AlignmentCommand : ScribeCommandBase, IScribeCommand
	{
		private AlignmentMode mode;

		private double horizontal;

		private double vertical;

		public AlignmentMode Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}

		public double Horizontal
		{
			get
			{
				return this.horizontal;
			}
			set
			{
				this.horizontal = value;
			}
		}

		public double Vertical
		{
			get
			{
				return this.vertical;
			}
			set
			{
				this.vertical = value;
			}
		}

		public AlignmentCommand(double horizontal, double vertical, AlignmentMode mode) : base()
		{
			this.Horizontal = horizontal;
			this.Vertical = vertical;
			this.Mode = mode;
		}

		/// <summary>
		/// This is an explicit interface implementation, so it can only be reached through an
		/// IScribeCommand reference. A null actor makes it do nothing.
		/// </summary>
		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetAlignment(this.Horizontal, this.Vertical, this.Mode);
			}
		}
	}
}
