/*
 * Uniform node view keyed by System.Xml node type; children and attributes are both
 * List<IXmlNode>, and WrappedNode exposes the underlying object untyped.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal interface IXmlNode
    {
        System.Xml.XmlNodeType NodeType { get; }
        string LocalName { get; }
        List<IXmlNode> ChildNodes { get; }
        List<IXmlNode> Attributes { get; }
        IXmlNode ParentNode { get; }
        string Value { get; set; }
        IXmlNode AppendChild(IXmlNode newChild);
        string NamespaceUri { get; }
        object WrappedNode { get; }
    }
}
