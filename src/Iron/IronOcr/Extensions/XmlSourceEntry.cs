using System.Xml.XPath;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Holds a name and an IXPathNavigable source. Both are set once by the internal constructor
    /// and exposed only through read-only properties, and the class implements iodhkb.
    /// </summary>
    internal sealed class XmlSourceEntry : iodhkb
    {
        private readonly string name;
        private readonly IXPathNavigable navigable;

        internal XmlSourceEntry(string name, IXPathNavigable navigable)
        {
            this.name = name;
            this.navigable = navigable;
        }

        public string Name => name;

        public IXPathNavigable Navigable => navigable;
    }
}
