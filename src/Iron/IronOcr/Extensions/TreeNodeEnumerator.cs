/*
 * TreeNodeEnumerator walks a TreeNode tree in key order without recursion. It keeps an explicit
 * stack that holds the current node above the ancestors still to be visited. Reset, which the
 * constructor calls, pushes the spine from the root toward the first node. Each NextElement call
 * reports the top node and then moves the stack to its successor. The ascending flag picks
 * left-to-right or right-to-left order, and returnKeys decides whether keys or data come back.
 */
using System.Collections;
namespace IronOcr.Extensions
{
	internal sealed class TreeNodeEnumerator : IEnumerator
	{
		private readonly bool ascending;
		private readonly bool returnKeys;
		private object currentValue;
		private System.IComparable currentKey;
		private bool isValid;
		private readonly Stack stack;
		private TreeNode root;
		private TreeNodeEnumerator()
		{
			isValid = iodiil.agynah(0)!= 0;
		}
		public TreeNodeEnumerator(TreeNode node,bool keys,bool isAscending)
		{
			isValid = iodiil.agynah(0)!= 0;
			stack = new Stack();
			root = node;
			returnKeys = keys;
			ascending = isAscending;
			Reset();
		}
		/// <summary>
		/// Returns this same object, so a foreach over it shares and advances this enumerator's
		/// state.
		/// </summary>
		public TreeNodeEnumerator GetEnumerator()
		{
			return this;
		}
		public bool HasMoreElements()
		{
			return stack.Count > iodiil.agynah(1);
		}
		/// <summary>
		/// Sets isValid, which Current requires, and advances only while HasMoreElements allows it.
		/// </summary>
		public bool MoveNext()
		{
			bool hasMore = HasMoreElements();
			if (hasMore)
			{
				isValid = iodiil.agynah(1)!= 0;
				NextElement();
				return iodiil.agynah(0)!= 0;
			}
			isValid = iodiil.agynah(0)!= 0;
			return iodiil.agynah(1)!= 0;
		}
		public object NextElement()
		{
			// Calling this on an empty stack throws instead of returning a value.
			int count = stack.Count;
			if (count == 0)
			{
				throw new System.InvalidOperationException(iodiio.agynar("", 57866));
			}
			TreeNode node = (TreeNode)stack.Peek();
			// With root 2 and children 1 and 3: Reset pushes 2 and then 1. The first call pops 1
			// and returns it. The next call pushes 3 and returns 2. The last call pops 3, then
			// pops 2 because 2's right child is 3, and returns 3.
			if (ascending)
			{
				if (node.Right == iodget.oqmxtn)
				{
					TreeNode popped = (TreeNode)stack.Pop();
					while (HasMoreElements() && ((TreeNode)stack.Peek()).Right == popped)
					{
						popped = (TreeNode)stack.Pop();
					}
				}
				else
				{
					for (TreeNode child = node.Right; child!= iodget.oqmxtn; child = child.Left)
					{
						stack.Push(child);
					}
				}
			}
			else
			{
				if (node.Left == iodget.oqmxtn)
				{
					TreeNode popped = (TreeNode)stack.Pop();
					while (HasMoreElements() && ((TreeNode)stack.Peek()).Left == popped)
					{
						popped = (TreeNode)stack.Pop();
					}
				}
				else
				{
					for (TreeNode child = node.Left; child!= iodget.oqmxtn; child = child.Right)
					{
						stack.Push(child);
					}
				}
			}
			// The node's key and data are stored before returning so that Current reflects the
			// element just yielded.
			Key = node.Key;
			Value = node.Data;
			if (returnKeys)
			{
				return node.Key;
			}
			return node.Data;
		}
		/// <summary>
		/// Clears the stack and leaves the first node on top: the leftmost node for ascending
		/// order, or the rightmost for descending.
		/// </summary>
		public void Reset()
		{
			isValid = iodiil.agynah(0)!= 0;
			stack.Clear();
			TreeNode node = root;
			if (ascending)
			{
				while (node != iodget.oqmxtn)
				{
					stack.Push(node);
					node = node.Left;
				}
				return;
			}
			while (node != iodget.oqmxtn)
			{
				stack.Push(node);
				node = node.Right;
			}
		}
		/// <summary>
		/// Throws until a successful MoveNext has set isValid.
		/// </summary>
		public object Current
		{
			get
			{
				if (!isValid)
				{
					throw new System.InvalidOperationException(iodiio.agynar("", 61613));
				}
				if (returnKeys)
				{
					return Key;
				}
				return Value;
			}
		}
		public System.IComparable Key
		{
			get
			{
				return currentKey;
			}
			set
			{
				currentKey = value;
			}
		}
		public object Value
		{
			get
			{
				return currentValue;
			}
			set
			{
				currentValue = value;
			}
		}
	}
}
