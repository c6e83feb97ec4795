/*
 * Binary tree node holding a leaf flag, a ushort value and two child links.
 */
namespace IronOcr.Extensions;

internal sealed class Node
{
	internal bool IsLeaf;

	internal ushort Value;

	internal Node Left;

	internal Node Right;
}
