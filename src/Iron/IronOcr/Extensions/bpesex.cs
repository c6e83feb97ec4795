/*
 * Loads an XML string into a list of style objects and one control object, using the factory given
 * to the constructor to create filters, parameters and the control by type name. skypwz parses the
 * text and keeps the XDocument. ParseDocument then rebuilds the shared styles list from every
 * Styles element and looks for an xpl_control child of the root. A control in the bpesac.yewvws
 * namespace is handed to bpesac.ksfdro along with the whole document. Any other control is built
 * from its Image type and loaded through an XmlReader, and an optional Base64 Garbage element is
 * decoded into extraData. Callers read the results back through wjusre, wjusrf, wjusrg and wjusrh.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace IronOcr.Extensions
{
    internal sealed class bpesex : bpesas
    {
        /// <summary>
        /// Set either from bpesac.ksfdro or from the factory-created control in ReadControl; it
        /// stays unset when the document has no xpl_control element or no Image child under it.
        /// </summary>
        private bpesbc control;

        private bpesew factory;

        /// <summary>
        /// Created once in the constructor and never replaced, so wjusrh and the interface member
        /// always expose this same list, which each parse clears and refills.
        /// </summary>
        private List<bpesfs> styles;

        /// <summary>
        /// Comes from rrdpxn in the namespaced path or from the decoded Garbage element in the
        /// other path.
        /// </summary>
        private byte[] extraData;

        /// <summary>
        /// Assigned as soon as XDocument.Parse succeeds and before any content is read, so it holds
        /// the new document even if a later step throws.
        /// </summary>
        private XDocument document;

        public bpesbc wjusre => control;

        public byte[] wjusrf => extraData;

        public XDocument wjusrg => document;

        /// <summary>
        /// The factory is required because every filter, parameter and control is created through
        /// it by name.
        /// </summary>
        public bpesex(bpesew controlFactory)
        {
            if (controlFactory == null)
            {
                throw new ArgumentNullException(nameof(controlFactory));
            }
            styles = new List<bpesfs>();
            factory = controlFactory;
        }

        public IList<bpesfs> wjusrh => styles;

        IEnumerable<bpesfs> bpesas.wjusri => styles;

        public void skypwz(string xml)
        {
            if (xml == null)
            {
                throw new ArgumentNullException(nameof(xml));
            }

            try
            {
                var parsed = XDocument.Parse(xml);

                document = parsed;

                ParseDocument(parsed, xml);
            }
            catch (Exception exception)
            {
                // bperyt exceptions pass through unchanged. Anything else is converted by
                // bpesfl.gjmrlw.rggtbm and thrown instead, such as an XmlException from Parse, the
                // InvalidOperationException for a nameless filter or a FormatException from bad
                // Base64.
                if (exception is bperyt)
                {
                    throw;
                }

                throw bpesfl.gjmrlw.rggtbm(exception);
            }
        }

        private void ParseDocument(XDocument source, string xml)
        {
            var styleList = styles;
            // Clearing first means a second call replaces the styles of the first instead of
            // appending to them.
            styleList.Clear();

            // Descendants searches at every depth, so Styles elements nested anywhere, including
            // inside the control element, each add one entry; a document with two Styles elements
            // yields two styles in document order.
            foreach (var styleElement in source.Descendants("Styles"))
            {
                var style = ReadStyle(styleElement, xml);
                styles.Add(style);
            }

            // With no xpl_control element directly under the root, the styles just read are kept
            // and the method ends without touching control.
            var controlElement = skypwu(source.Root);

            if (controlElement == null)
            {
                return;
            }

            // The namespaced path serializes the whole document rather than only the control
            // element, so bpesac.ksfdro receives the root and everything in it.
            if (controlElement.Name.NamespaceName == bpesac.yewvws)
            {
                ReadNamespacedControl(source);
            }
            else
            {
                ReadControl(controlElement);
            }
        }

        private bpeser ReadStyle(XElement element, string xml)
        {
            // The style is given the full source XML text, not just its own element.
            var style = new bpeser(xml);

            // Each helper either fills a collection the style already owns or returns a value for
            // one of its members; helpers that find no matching child leave the style unchanged.
            ReadFilters(element, style.whnbfb);
            ReadSecondaryFilters(element, style.whnbfa);

            style.whnbet = ReadDate(element, "Borders");
            style.whnbeu = ReadDate(element, "Colortable");

            ReadTabStops(element, style.whnbez);

            style.whnber = bpesem.vcgfna(element, "IrfanTemplate");
            ReadImageLayer(element, style);
            style.whnbev = ReadDate(element, "Logfont");
            ReadFonts(element, style.whnbey);

            ReadExtraParams(element, style.whnbfc);
            ReadTextLayer(element, style);

            style.whnbes = bpesem.vcgfna(element, "Islocked");

            return style;
        }

        private void ReadTextLayer(XElement element, bpeser style)
        {
            // Only a direct child named tlse is read; without it whnbew keeps whatever value a new
            // bpeser starts with.
            var found = element.Element("tlse");

            var layerElement = found;

            if (layerElement == null)
            {
                return;
            }

            var layer = new bpesfu();

            layer.ptjyom = bpesem.vcgfna(layerElement, "Layover");
            layer.ptjyoo = bpesem.vcgfmy(layerElement, "LayoverParams");
            layer.ptjyok = bpesem.vcgfna(layerElement, "Separator");
            layer.ptjyol = bpesem.vcgfna(layerElement, "Position");
            layer.Name = bpesem.vcgfna(layerElement, "Name");
            layer.ptjyon = bpesem.vcgfna(layerElement, "Fontname");
            style.whnbew = layer;
        }

        private void ReadImageLayer(XElement element, bpeser style)
        {
            // Same pattern for the direct child tlse_img, which fills whnbex.
            var found = element.Element("tlse_img");

            var layerElement = found;

            if (layerElement == null)
            {
                return;
            }

            var layer = new bpesfy();

            layer.tlsegy = bpesem.vcgfna(layerElement, "Caption");
            layer.tlsegz = bpesem.vcgfna(layerElement, "Filename");
            layer.Name = bpesem.vcgfna(layerElement, "Name");
            layer.tlsehc = bpesem.vcgfmx(layerElement, "Width");
            layer.tlseha = bpesem.vcgfna(layerElement, "Posx");
            layer.tlsehb = bpesem.vcgfna(layerElement, "Posy");

            style.whnbex = layer;
        }

        private DateTime? ReadDate(XElement element, string name)
        {
            return bpesem.vcgfnb(element, name);
        }

        private void ReadFonts(XElement element, ICollection<string> fonts)
        {
            // Logfont_Four elements at any depth under the style count, and each is reduced to its
            // ToString text, so only that string form reaches the style.
            foreach (var fontElement in element.Descendants("Logfont_Four"))
            {
                var font = new bpesgb();

                font.ovlvxc = bpesem.vcgfna(fontElement, "LFS_4");
                font.ovlvwz = bpesem.vcgfna(fontElement, "LFS");
                font.ovlvxb = bpesem.vcgfna(fontElement, "LFS_3");
                font.ovlvxa = bpesem.vcgfna(fontElement, "LFS_2");

                fonts.Add(font.ToString());
            }
        }

        private void ReadTabStops(XElement element, ICollection<string> tabStops)
        {
            var found = element.Element("Tabstop");

            var tabStopElement = found;

            if (tabStopElement != null)
            {
                // Every direct child adds its text in order; XElement.Value gives an empty string
                // for an empty child, so such children add an empty entry.
                foreach (var child in tabStopElement.Elements())
                {
                    var value = child.Value;

                    if (value != null)
                    {
                        tabStops.Add(child.Value);
                    }
                }
            }
        }

        private void ReadExtraParams(XElement element, ICollection<bpesdh> parameters)
        {
            var found = element.Element("Extra");

            var extraElement = found;

            if (extraElement == null)
            {
                return;
            }

            // Parameters are gathered from tlse_Param elements at any depth below Extra;
            // CreateParam throws for an untyped or unknown one, which ends the whole parse instead
            // of skipping that parameter.
            foreach (var paramElement in extraElement.Descendants("tlse_Param"))
            {
                var created = CreateParam(paramElement);

                var param = created as bpesdh;

                if (param == null)
                {
                    continue;
                }

                // Index and Name are set after CreateParam has loaded the element, so they take
                // precedence over any value that step assigned to the same members.
                param.xcwdmq = bpesem.vcgfna(paramElement, "Index");
                param.xcwdmr = bpesem.vcgfnb(paramElement, "Name");
                parameters.Add(param);
            }
        }

        private void ReadFilters(XElement element, ICollection<bpesfn> filters)
        {
            var found = element.Element("Filter");

            var filterElement = found;

            if (filterElement == null)
            {
                return;
            }

            // Each direct child of Filter becomes one filter in document order; a child with no
            // Name value stops the parse with InvalidOperationException, which skypwz wraps.
            foreach (var child in filterElement.Elements())
            {
                var nameValue = bpesem.vcgfna(child, "Name");

                string filterName = nameValue;

                if (string.IsNullOrEmpty(filterName))
                {
                    throw new InvalidOperationException("Filter name is null or empty");
                }

                var filter = factory.ycvojn(filterName);

                filter.xcwdmq = bpesem.vcgfna(child, "tag_Neg");
                // The child's whole text content, including the text of nested elements, is stored
                // as it is.
                filter.vbldoe = child.Value;

                filters.Add(filter);
            }
        }

        private void ReadSecondaryFilters(XElement element, ICollection<bpesfm> filters)
        {
            var found = element.Element("Filter2");

            var filterElement = found;

            if (filterElement == null)
            {
                return;
            }

            foreach (var child in filterElement.Elements())
            {
                var nameValue = bpesem.vcgfna(child, "Name");

                string filterName = nameValue;

                if (string.IsNullOrEmpty(filterName))
                {
                    throw new InvalidOperationException("Filter name is null or empty");
                }

                // Filter2 children are created through ycvojm, not ycvojn, and they also receive
                // the PaletteParam, tag_P, Alpha_Depth and Alpha_Blur values.
                var filter = factory.ycvojm(filterName);

                filter.xcwdmq = bpesem.vcgfna(child, "tag_Neg");
                filter.warual = bpesem.vcgfmy(child, "PaletteParam");
                filter.xcwdmr = bpesem.vcgfnb(child, "tag_P");
                filter.waruak = bpesem.vcgfmx(child, "Alpha_Depth");
                filter.waruam = bpesem.vcgfmy(child, "Alpha_Blur");

                filters.Add(filter);
            }
        }

        private bpesdh CreateParam(XElement element)
        {
            // The namespace is the literal string xsi, so only a type attribute whose namespace
            // URI is exactly that is found; without it, bperyt is thrown with the bpesfx.peevhq
            // message.
            var typeAttribute = element.Attribute(XName.Get("type", "xsi"));

            if (typeAttribute == null)
            {
                throw new bperyt(bpesfx.peevhq);
            }

            string attributeValue = typeAttribute.Value;

            string typeName = attributeValue;

            // The factory receives both the type name and the element's full XML text.
            bpesdh param = factory.ycvojl(typeName, element.ToString());

            if (param == null)
            {
                throw new bperyt(string.Format("Filter '{0}' is not implemented", typeName));
            }

            // A parameter that is itself a bpesft is loaded directly; otherwise bpesey.wuwwdk may
            // supply one for it, and when neither does, the parameter is returned without being
            // fed the element.
            var asSerializable = param as bpesft;

            var serializable = asSerializable;

            if (serializable == null)
            {
                serializable = bpesey.wuwwdk(param);
            }

            if (serializable != null)
            {
                // The reader covers only this tlse_Param element and is disposed once xwmtqj
                // returns.
                using (var reader = element.CreateReader())
                {
                    serializable.xwmtqj(reader);
                }
            }

            return param;
        }

        /// <summary>
        /// Only direct children of root are checked, and the unqualified name wins when both forms
        /// are present.
        /// </summary>
        public static XElement skypwu(XElement root)
        {
            var current = root;

            if (current == null)
            {
                return null;
            }

            var controlElement = root.Element("xpl_control");

            if (controlElement == null)
            {
                controlElement = root.Element(XName.Get("xpl_control", bpesac.yewvws));
            }

            return controlElement;
        }

        private void ReadNamespacedControl(XDocument source)
        {
            var parsed = bpesac.ksfdro(source.ToString());

            extraData = parsed.rrdpxn;
            control = parsed;
        }

        private void ReadControl(XElement element)
        {
            // A control element with no Image child leaves control unset and the Garbage element
            // unread.
            var imageElement = element.Element("Image");

            if (imageElement == null)
            {
                return;
            }

            var typeValue = bpesem.vcgfna(imageElement, "type");

            string typeName = typeValue;

            // This check throws bperyt, which skypwz rethrows unchanged, while an unsupported type
            // below throws NotSupportedException, which skypwz wraps.
            if (typeName == null)
            {
                throw new bperyt("IRF/XPL type can't be empty or null");
            }

            var created = CreateControl(typeName);

            var newControl = created;

            if (newControl == null)
            {
                throw new NotSupportedException(string.Format("IRF/XPL type not supported: '{0}'", typeName));
            }
            // The reader spans the whole xpl_control element, not just Image, so the control can
            // read all of its children.
            using (var reader = element.CreateReader())
            {
                LoadControl(newControl, reader);
            }

            // Assigned only after loading finishes, so a throw inside LoadControl leaves the
            // earlier value of control in place.
            control = newControl;

            var garbageElement = element.Element("Garbage");

            if (garbageElement != null)
            {
                // Decoding happens after control is set, so when invalid Base64 throws a
                // FormatException that skypwz wraps, control already holds the new object.
                extraData = Convert.FromBase64String(garbageElement.Value);
            }
        }

        private bpesbc CreateControl(string typeName)
        {
            return factory.ogxwpa(typeName);
        }

        private static void LoadControl(bpesbc target, System.Xml.XmlReader reader)
        {
            // A control that is not a bpesft keeps the state the factory gave it, and nothing from
            // the element is applied to it.
            var asSerializable = target as bpesft;

            var serializable = asSerializable;

            if (serializable != null)
            {
                serializable.xwmtqj(reader);
            }
        }
    }
}
