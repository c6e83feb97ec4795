/*
 * Error is 0, so it is what unset fields hold.
 */
namespace IronOcr.Extensions
{
    internal enum ReferenceLoopHandling
    {
        Error = 0,
        Ignore = 1,
        Serialize = 2,
    }
}
