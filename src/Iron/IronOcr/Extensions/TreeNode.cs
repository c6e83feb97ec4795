/*
 * TreeNode is a binary-tree node holding a comparable key, an arbitrary data object, parent and
 * child links, and a colour flag. The colour takes one of the Red or Black constants.
 * TreeNodeEnumerator walks these nodes, treating the iodget.oqmxtn sentinel rather than null as
 * the end of a branch.
 */
namespace IronOcr.Extensions
{
	internal sealed class TreeNode
	{
		public const bool Red = true;
		public const bool Black = false;
		private bool color;
		private object data;
		private System.IComparable key;
		private TreeNode left;
		private TreeNode parent;
		private TreeNode right;
		public TreeNode()
		{
			Color = iodiil.agynah(1)!= 0;
		}
		public bool Color
		{
			get
			{
				return color;
			}
			set
			{
				color = value;
			}
		}
		public object Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}
		public System.IComparable Key
		{
			get
			{
				return key;
			}
			set
			{
				key = value;
			}
		}
		public TreeNode Left
		{
			get
			{
				return left;
			}
			set
			{
				left = value;
			}
		}
		public TreeNode Parent
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}
		public TreeNode Right
		{
			get
			{
				return right;
			}
			set
			{
				right = value;
			}
		}
	}
}
