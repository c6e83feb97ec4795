/*
 * Declares an empty internal static class that has no members.
 */
namespace IronOcr.Extensions
{
	internal static class iodhme
	{
	}
}
