/*
 * Groups two Node references, First and Second, into one object.
 */
namespace IronOcr.Extensions;

internal sealed class NodePair
{
	internal Node First;

	internal Node Second;
}
