/*
 * Element node adding attribute attachment, prefix lookup by namespace URI and an IsEmpty flag.
 */
namespace IronOcr.Extensions
{
    internal interface IXmlElement : IXmlNode
    {
        void SetAttributeNode(IXmlNode attribute);
        string GetPrefixOfNamespace(string namespaceUri);
        bool IsEmpty { get; }
    }
}
