/*
 * Models a document form field whose allowed choices come from its widgets and whose selected
 * value is checked against those choices. The field keeps its own name, flags, appearance and
 * value. It hands page and rectangle properties to its first widget. Once both a document (wwrbox)
 * and a DocumentId are set, each setter sends the change back to that document: wwrbpi goes
 * through SetFormFieldValue and the others through UpdateFormField. The three constructors copy
 * another field, adopt widgets read from a document, or create a detached field with one new
 * widget.
 */
using System.Drawing;
using System.Linq;
#pragma warning disable CS8602
#pragma warning disable CS8603
#pragma warning disable CS8604
#pragma warning disable CS8618
#pragma warning disable CS8625
#pragma warning disable CS8632
#pragma warning disable CS9073
#pragma warning disable CS1591
#pragma warning disable IL2026
namespace Iron.Ocr.Extensions
{
    internal class vnbcej : vnbcef, vnbceg, vnbcec, vnbccz, EvtaLiaware.IDocumentObject, vnbced
    {
        private string appearance;
        private string fullName;
        private int position;
        private string name;
        private string alternateText;
        private string selectedValue;
        private vnbcey document;
        private EvtaLiaware.IDocumentId documentId;
        private uint objectNumber;
        /// <summary>
        /// Widgets owned by this field; the page and rectangle properties read and write only the
        /// first entry.
        /// </summary>
        public System.Collections.Generic.List<vnbcee> wwrboy
        {
            get
            {
                return widgets;
            }
            protected set
            {
                widgets = value;
            }
        }
        public System.Collections.Generic.List<string> wwrboz
        {
            get
            {
                {
                    // The list is rebuilt on every read. Each widget's sryewq entries are
                    // flattened into one list, and any entry that, lowercased and trimmed, equals
                    // the excluded string is dropped. taaudo reads this property several times, so
                    // each read repeats the work.
                    return widgets.Select(widget => widget?.sryewq).SelectMany(choices => choices).Where(choice => choice?.ToLower().Trim() != vnbchi.wmxmbi(19459)).ToList();
                }
            }
        }
        public string wwrbpa
        {
            get
            {
                return appearance;
            }
            set
            {
                appearance = value;
                // A field not yet attached only stores the value; the document is told only when
                // both the id and the document are present.
                if (DocumentId != null && wwrbox != null)
                {
                    wwrbox.UpdateFormField(DocumentId, this);
                }
            }
        }
        public vnbces wwrbpb
        {
            get
            {
                return flags;
            }
            set
            {
                flags = value;
                if (DocumentId != null && wwrbox != null)
                {
                    wwrbox.UpdateFormField(DocumentId, this);
                }
            }
        }
        public string wwrbpc
        {
            get
            {
                {
                    return vnbchi.wmxmbi(19148);
                }
            }
        }
        public string wwrbpd
        {
            get
            {
                return fullName;
            }
            protected set
            {
                fullName = value;
            }
        }
        public int wwrbpe
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
                if (DocumentId != null && wwrbox != null)
                {
                    wwrbox.UpdateFormField(DocumentId, this);
                }
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                if (DocumentId != null && wwrbox != null)
                {
                    wwrbox.UpdateFormField(DocumentId, this);
                }
            }
        }
        public string wwrbph
        {
            get
            {
                {
                    return vnbchi.wmxmbi(18989);
                }
            }
        }
        public bool wwrbpf
        {
            get
            {
                // Reads one bit of the flags, chosen by the value from vnbchj.wmxmbl(1).
                return wwrbpb.HasFlag((vnbces)vnbchj.wmxmbl(1));
            }
            set
            {
                // Setting ORs the bit into the flags, and clearing ANDs the flags with the mask
                // from vnbchj.wmxmbl(21). Both paths assign through wwrbpb, whose setter already
                // sends an update, so an attached field sends UpdateFormField twice here.
                if (value)
                {
                    wwrbpb = (vnbces)((int)wwrbpb | vnbchj.wmxmbl(1));
                }
                else
                {
                    wwrbpb = (vnbces)((int)wwrbpb & vnbchj.wmxmbl(21));
                }
                if (DocumentId != null && wwrbox != null)
                {
                    wwrbox.UpdateFormField(DocumentId, this);
                }
            }
        }
        public string wwrbpg
        {
            get
            {
                return alternateText;
            }
            set
            {
                alternateText = value;
                if (DocumentId != null && wwrbox != null)
                {
                    wwrbox.UpdateFormField(DocumentId, this);
                }
            }
        }
        public int qhtcqs
        {
            get
            {
                {
                    // Looks up the selected value with the same trim-and-lowercase rule the setter
                    // uses, so "Red " matches a choice "red". List.IndexOf gives -1 when the value
                    // is not among the choices.
                    var normalized = wwrboz.Select(choice => choice.Trim().ToLower()).ToList();
                    return normalized.IndexOf(wwrbpi.Trim().ToLower());
                }
            }
            set
            {
                // Selecting by index goes through taaudo, which checks the range and then assigns
                // through wwrbpi.
                taaudo(value);
            }
        }
        /// <summary>
        /// Reports a fixed field type from vnbchj.wmxmbl(7); vnbcek uses a different constant.
        /// </summary>
        public vnbcet Type
        {
            get
            {
                return (vnbcet)vnbchj.wmxmbl(7);
            }
        }
        public string wwrbpi
        {
            get
            {
                return selectedValue;
            }
            set
            {
                {
                    var choices = wwrboz;
                    // A value passes when its normalized form matches a normalized choice, or when
                    // it equals one of the two special strings. Those two strings are accepted
                    // even when no choice lists them.
                    var normalizedValue = value.Trim().ToLower();
                    if (!choices.Select(choice => choice.Trim().ToLower()).Contains(normalizedValue) && normalizedValue != vnbchi.wmxmbi(18953) && normalizedValue != vnbchi.wmxmbi(18951))
                    {
                        // The message joins all choices with a separator. With an empty choice
                        // list, Aggregate throws InvalidOperationException before this exception
                        // is built.
                        throw new vnbbqy(vnbchi.wmxmbi(19054) + value + vnbchi.wmxmbi(19382) + choices.Aggregate((current, next) => current + vnbchi.wmxmbi(19573) + next) + vnbchi.wmxmbi(19449));
                    }
                }
                // The value is stored and sent as given, not in its normalized form.
                selectedValue = value;
                if (DocumentId != null && wwrbox != null)
                {
                    wwrbox.SetFormFieldValue(DocumentId, this, value);
                }
            }
        }
        public vnbcey wwrbox
        {
            get
            {
                return document;
            }
            set
            {
                document = value;
                // Every widget is pointed at the same document so they stay attached together.
                foreach (var widget in wwrboy)
                {
                    ((vnbccz)widget).wwrbox = value;
                }
            }
        }
        public EvtaLiaware.IDocumentId DocumentId
        {
            get
            {
                return documentId;
            }
            set
            {
                documentId = value;
                // Every widget receives the same id. The copy constructor relies on this to give
                // its copied widgets the field's id.
                foreach (var widget in wwrboy)
                {
                    widget.DocumentId = value;
                }
            }
        }
        public uint ObjNum
        {
            get
            {
                return objectNumber;
            }
            set
            {
                objectNumber = value;
            }
        }
        public uint PageIndex
        {
            get
            {
                // With no widgets, the page reads as a fixed fallback and writes do nothing.
                // Otherwise only the first widget is read or changed, so other widgets keep their
                // own page.
                if (wwrboy.Count == 0)
                {
                    return (uint)vnbchj.wmxmbl(0);
                }
                return wwrboy.First().PageIndex;
            }
            set
            {
                if (wwrboy.Count != 0)
                {
                    wwrboy.First().PageIndex = value;
                }
            }
        }
        public double sryeww
        {
            get
            {
                // The four rectangle properties follow the same rule as PageIndex: the first
                // widget holds them, and an empty widget list reads as a fixed fallback and
                // ignores writes.
                if (wwrboy.Count == 0)
                {
                    return vnbchj.wmxmbo(32);
                }
                return ((vnbced)wwrboy.First()).sryeww;
            }
            set
            {
                if (wwrboy.Count != 0)
                {
                    ((vnbced)wwrboy.First()).sryeww = value;
                }
            }
        }
        public double sryewx
        {
            get
            {
                if (wwrboy.Count == 0)
                {
                    return vnbchj.wmxmbo(32);
                }
                return ((vnbced)wwrboy.First()).sryewx;
            }
            set
            {
                if (wwrboy.Count != 0)
                {
                    ((vnbced)wwrboy.First()).sryewx = value;
                }
            }
        }
        public double sryewy
        {
            get
            {
                if (wwrboy.Count == 0)
                {
                    return vnbchj.wmxmbo(32);
                }
                return ((vnbced)wwrboy.First()).sryewy;
            }
            set
            {
                if (wwrboy.Count != 0)
                {
                    ((vnbced)wwrboy.First()).sryewy = value;
                }
            }
        }
        public double sryewz
        {
            get
            {
                if (wwrboy.Count == 0)
                {
                    return vnbchj.wmxmbo(32);
                }
                return ((vnbced)wwrboy.First()).sryewz;
            }
            set
            {
                if (wwrboy.Count != 0)
                {
                    ((vnbced)wwrboy.First()).sryewz = value;
                }
            }
        }
        public void ynrtmk(string fontName, int fontSize, System.Drawing.Color color)
        {
            // The format string receives the font name, the size, and each colour channel divided
            // by vnbchj.wmxmbn(16). Assigning through wwrbpa stores the result and also sends it
            // to an attached document.
            var format = vnbchi.wmxmbi(19414);
            wwrbpa = string.Format(format, fontName, fontSize, color.R / vnbchj.wmxmbn(16), color.G / vnbchj.wmxmbn(16), color.B / vnbchj.wmxmbn(16));
        }
        private System.Collections.Generic.List<vnbcee> widgets = new System.Collections.Generic.List<vnbcee>();
        /// <summary>
        /// Default flags; field initializers run before each constructor body, so the detached
        /// constructor keeps this value.
        /// </summary>
        private vnbces flags = (vnbces)vnbchj.wmxmbl(44);
        internal vnbcej(vnbcec source)
        {
            // Widgets are copied before DocumentId is assigned, so the DocumentId setter below
            // hands the id to the copies. The other values go straight into backing fields, which
            // skips the setters' document updates and the choice check in wwrbpi. Position and
            // alternate text are not copied and keep their defaults.
            wwrboy = source.wwrboy.Select(ToWidget).Cast<vnbcee>().ToList();
            document = ((vnbccz)source).wwrbox;
            appearance = source.wwrbpa;
            flags = source.wwrbpb;
            name = source.Name;
            ObjNum = source.ObjNum;
            DocumentId = source.DocumentId;
            wwrbpd = source.wwrbpd;
            selectedValue = source.wwrbpi;
        }
        internal vnbcej(EvtaLiaware.IDocumentId documentId, uint objectNumber, string fieldName, string value, System.Collections.Generic.IEnumerable<vnbcee> fieldWidgets)
        {
            // The widgets passed in are adopted, not copied: each one is re-owned by this field
            // and given its id. The document stays unset, so later setters only store their values
            // until wwrbox is assigned.
            widgets = new System.Collections.Generic.List<vnbcee>();
            flags = (vnbces)vnbchj.wmxmbl(44);
            this.documentId = documentId;
            ObjNum = objectNumber;
            name = fieldName;
            wwrbpd = fieldName;
            selectedValue = value;
            wwrboy.AddRange(fieldWidgets);
            wwrboy.ForEach(widget =>
            {
                widget.sryewt = this;
                widget.DocumentId = this.documentId;
            });
        }
        public vnbcej(string fieldName, string value, uint pageIndex, double x, double y, double width, double height)
        {
            // Creates a detached field with a single new widget at the given page and rectangle.
            // With no document or id, setters only store their values, and selectedValue is stored
            // without the choice check.
            name = fieldName;
            wwrbpd = fieldName;
            selectedValue = value;
            wwrboy.Add(new vnbceb()
            {
                PageIndex = pageIndex,
                sryeww = x,sryewx = y,
                sryewy = width,sryewz = height,
                sryewt = this
            });
        }
        public string taaudo(int index = -1)
        {
            // The checks run in order. First, too few choices. Next, a negative index when the
            // count exceeds the vnbchj.wmxmbl(1) bound. Last, an index at or past the end, with
            // the count in the message. A negative index that survives these checks is replaced by
            // vnbchj.wmxmbl(0).
            if (wwrboz.Count < vnbchj.wmxmbl(1))
            {
                throw new System.Exception(vnbchi.wmxmbi(19259));
            }
            if (wwrboz.Count > vnbchj.wmxmbl(1) && index < vnbchj.wmxmbl(0))
            {
                throw new System.Exception(vnbchi.wmxmbi(19278));
            }
            if (wwrboz.Count > vnbchj.wmxmbl(0) && index >= wwrboz.Count)
            {
                throw new System.Exception(string.Format(vnbchi.wmxmbi(19687), wwrboz.Count));
            }
            if (index < vnbchj.wmxmbl(0))
            {
                index = vnbchj.wmxmbl(0);
            }
            // Assigning through wwrbpi repeats the choice check and sends the value to an attached
            // document; the stored value is then returned.
            wwrbpi = wwrboz[index];
            return wwrbpi;
        }
        public void taaudp()
        {
            // Assigns the shared adlved value, which passes only if it matches a choice or one of
            // the two special strings; otherwise wwrbpi throws.
            wwrbpi = adlved;
        }
        /// <summary>
        /// Public and static, so a change here affects every field of this type that later calls
        /// taaudp.
        /// </summary>
        public static string adlved = vnbchi.wmxmbi(19667);
        private vnbceb ToWidget(vnbcee widget)
        {
            // Each source widget is wrapped in a new vnbceb built from it and owned by this field,
            // so the new field does not take over the source's widget objects.
            return new vnbceb(widget)
            {
                sryewt = this
            };
        }
    }
}
#pragma warning restore CS8602
#pragma warning restore CS8603
#pragma warning restore CS8604
#pragma warning restore CS8618
#pragma warning restore CS8625
#pragma warning restore CS8632
#pragma warning restore CS9073
#pragma warning restore CS1591
#pragma warning restore IL2026
