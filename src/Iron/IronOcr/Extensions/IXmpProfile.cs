/*
 * Profile readable as an XmlReader or as an IXPathNavigable.
 */
using System;

namespace IronOcr.Extensions
{
    internal interface IXmpProfile : iodhly, IEquatable<iodhly>
    {
        System.Xml.XmlReader CreateReader();
        System.Xml.XPath.IXPathNavigable ToXPathNavigable();
    }
}
