/*
 * Immutable pairing of a name with an IXPathNavigable, exposed through the bpetuh-derived type
 * bpetud.
 */
namespace IronOcr.Extensions
{
    using System.Drawing.Imaging;
    using System.Xml.XPath;
    using bpeuqg = global::IronOcr.Extensions.bpettq;

    internal sealed class bpetud : bpetuh
    {
        private readonly string name;
        private readonly IXPathNavigable navigable;

        /// <summary>
        /// Both values are stored as given, with no null checks; only this assembly can construct
        /// one.
        /// </summary>
        internal bpetud(string name, IXPathNavigable navigable)
        {
            this.name = name;
            this.navigable = navigable;
        }

        public string Name
        {
            get { return this.name; }
        }

        public IXPathNavigable sxdfdn
        {
            get { return this.navigable; }
        }
    }
}
