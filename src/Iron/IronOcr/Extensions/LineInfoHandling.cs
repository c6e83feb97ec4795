/*
 * Ignore (0) or Load (1); zero-initialized fields select Ignore.
 */
namespace IronOcr.Extensions
{
    internal enum LineInfoHandling
    {
        Ignore = 0,
        Load = 1,
    }
}
