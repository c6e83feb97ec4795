/*
 * Exposes a fixed set of object identifier nodes as static read-only fields, read by name from the
 * type itself without creating an instance.
 */
namespace IronOcr.Extensions;

internal abstract class WellKnownIds
{
    public static readonly ObjectIdNode Identifier1;
    public static readonly ObjectIdNode Identifier2;
    public static readonly ObjectIdNode Identifier3;
    public static readonly ObjectIdNode Identifier4;
    public static readonly ObjectIdNode Identifier5;
    public static readonly ObjectIdNode Identifier6;
    public static readonly ObjectIdNode Identifier7;
    public static readonly ObjectIdNode Identifier8;
}
