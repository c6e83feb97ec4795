/*
 * Four requirement levels; Default is 0.
 */
namespace IronOcr.Extensions
{
    internal enum Required
    {
        Default = 0,
        AllowNull = 1,
        Always = 2,
        DisallowNull = 3,
    }
}
