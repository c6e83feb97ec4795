/*
 * Wraps a sequence of Length values in a LengthCollection and gives the collection's items to the
 * actor's SetDashPattern when executed.
 */
using System.Collections.Generic;
using IronOcr.Assets.Extensions;

namespace IronOcr.Assets.Extensions
{
	internal sealed class DashPatternCommand : ScribeCommandBase, IScribeCommand
	{
		private readonly LengthCollection dashes;

		/// <summary>
		/// Reads the items from the collection on every access; there is no cached list.
		/// </summary>
		public IEnumerable<Length> Dashes
		{
			get
			{
				return this.dashes.GetItems();
			}
		}

		public DashPatternCommand(params Length[] dashes) : base()
		{
			// The cast selects the collection's IEnumerable overload, so both constructors build
			// the collection the same way with the same table constant.
			this.dashes = new LengthCollection((IEnumerable<Length>)dashes, ConstantTable.GetInt32(5));
		}

		public DashPatternCommand(IEnumerable<Length> dashes) : base()
		{
			this.dashes = new LengthCollection(dashes, ConstantTable.GetInt32(5));
		}

		void IScribeCommand.Execute(IScribeActor actor)
		{
			if (actor != null)
			{
				actor.SetDashPattern(this.dashes.GetItems());
			}
		}
	}
}
