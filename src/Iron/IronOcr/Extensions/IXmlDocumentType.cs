/*
 * Doctype node with read-only name, system and public ids and internal subset.
 */
namespace IronOcr.Extensions
{
    internal interface IXmlDocumentType : IXmlNode
    {
        string Name { get; }
        string System { get; }
        string Public { get; }
        string InternalSubset { get; }
    }
}
