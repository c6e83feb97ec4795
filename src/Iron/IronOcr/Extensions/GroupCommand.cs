/*
 * Holds a list of child commands and, when visited, calls tblinj, then visits each child in list
 * order, then calls tblimu.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
	internal sealed class GroupCommand : iodhfk, iodgyp
	{
		private readonly List<iodhfo> _children;

		public GroupCommand(params iodhfo[] children)
		{
			// The children are copied into a new list, so later changes to the caller's array do
			// not reach the group.
			this._children = new List<iodhfo>(children);
		}

		public GroupCommand(IEnumerable<iodhfo> children)
		{
			this._children = new List<iodhfo>(children);
		}

		public IEnumerable<iodhfo> Children
		{
			get
			{
				return this._children;
			}
		}

		void iodgyp.yuutxe(iodgyo visitor)
		{
			if (visitor != null)
			{
				visitor.tblinj();
				foreach (iodgyp child in this._children)
				{
					child.yuutxe(visitor);
				}
				visitor.tblimu();
			}
		}
	}
}
