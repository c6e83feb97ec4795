/*
 * Three member selection modes; OptOut is 0, the default.
 */
namespace IronOcr.Extensions
{
    internal enum MemberSerialization
    {
        OptOut = 0,
        OptIn = 1,
        Fields = 2,
    }
}
