/*
 * Models a document form field whose value is stored without any check and whose choice list is
 * its own stored list, not one gathered from widgets. Like vnbcej, it keeps name, flags,
 * appearance and value locally and hands page and rectangle properties to its first widget. It
 * sends setter changes to the document only once both wwrbox and DocumentId are set. The
 * constructors copy another field, adopt widgets read from a document, or create a detached field
 * with one widget. Setting a font appearance is not supported.
 */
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
    internal class vnbcek : vnbceg, vnbcec, vnbccz, EvtaLiaware.IDocumentObject, vnbced
    {
        private vnbcey document;
        private EvtaLiaware.IDocumentId documentId;
        private string appearance;
        private vnbces flags;
        private string fullName;
        private int position;
        private string name;
        private string alternateText;
        private string fieldValue;
        private uint objectNumber;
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
        /// <summary>
        /// Choices are a stored list that starts empty. None of the constructors here fill it, and
        /// only derived code can replace it.
        /// </summary>
        public System.Collections.Generic.List<string> wwrboz
        {
            get
            {
                return choices;
            }
            protected set
            {
                choices = value;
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
                // Setting the document, or the id below, passes it to every widget so they stay
                // attached together.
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
                foreach (var widget in wwrboy)
                {
                    widget.DocumentId = value;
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
                // Changes reach the document only when both the id and the document are present;
                // otherwise they are only stored.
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
                    return vnbchi.wmxmbi(19541);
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
                    return vnbchi.wmxmbi(19898);
                }
            }
        }
        public bool wwrbpf
        {
            get
            {
                // Reads the flag bit given by vnbchj.wmxmbl(1).
                return wwrbpb.HasFlag((vnbces)vnbchj.wmxmbl(1));
            }
            set
            {
                // Setting ORs the bit in, and clearing ANDs with the vnbchj.wmxmbl(21) mask. Both
                // paths go through wwrbpb, which already sends an update, so an attached field is
                // updated twice.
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
                // Unlike the other setters, alternate text is stored without telling the document.
                alternateText = value;
            }
        }
        public vnbcet Type
        {
            get
            {
                // A fixed field type from vnbchj.wmxmbl(20), distinct from the constant vnbcej
                // reports.
                return (vnbcet)vnbchj.wmxmbl(20);
            }
        }
        public string wwrbpi
        {
            get
            {
                return fieldValue;
            }
            set
            {
                // There is no check against the choices. Any value is stored, then sent through
                // SetFormFieldValue when the field is attached.
                fieldValue = value;
                if (DocumentId != null && wwrbox != null)
                {
                    wwrbox.SetFormFieldValue(DocumentId, this, value);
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
                // With no widgets, the page and the four rectangle properties read as fixed
                // fallbacks and ignore writes. Otherwise only the first widget is used, and other
                // widgets keep their own values.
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
            // Always throws here; wwrbpa can still be set directly with a ready appearance string.
            throw new System.NotImplementedException(vnbchi.wmxmbi(19889));
        }
        private System.Collections.Generic.List<vnbcee> widgets = new System.Collections.Generic.List<vnbcee>();
        /// <summary>
        /// Field initializers run before every constructor body, so both lists exist before any
        /// constructor touches them.
        /// </summary>
        private System.Collections.Generic.List<string> choices = new System.Collections.Generic.List<string>();
        internal vnbcek(vnbcec source)
        {
            // Widgets are copied and owned by this field. Unlike vnbcej, the id goes into the
            // backing field, so this constructor does not hand the id to the copied widgets.
            // Choices, position and alternate text are not copied; the new field starts with an
            // empty choice list.
            wwrboy = source.wwrboy.Select(ToWidget).Cast<vnbcee>().ToList();
            document = ((vnbccz)source).wwrbox;
            appearance = source.wwrbpa;
            flags = source.wwrbpb;
            name = source.Name;
            ObjNum = source.ObjNum;
            documentId = source.DocumentId;
            wwrbpd = source.wwrbpd;
            fieldValue = source.wwrbpi;
        }
        internal vnbcek(EvtaLiaware.IDocumentId documentId, uint objectNumber, string fieldName, string value, System.Collections.Generic.IEnumerable<vnbcee> fieldWidgets)
        {
            // The widgets passed in are adopted, re-owned and given the id. Flags keep their
            // default because nothing here sets them, and the document stays unset until wwrbox is
            // assigned.
            widgets = new System.Collections.Generic.List<vnbcee>();
            choices = new System.Collections.Generic.List<string>();
            this.documentId = documentId;
            ObjNum = objectNumber;
            name = fieldName;
            wwrbpd = fieldName;
            fieldValue = value;
            wwrboy.AddRange(fieldWidgets);
            wwrboy.ForEach(widget =>
            {
                widget.sryewt = this;
                widget.DocumentId = this.documentId;
            });
        }
        public vnbcek(string fieldName, uint pageIndex, double x, double y, double width, double height)
        {
            // Creates a detached field with one widget at the given page and rectangle. Its value
            // starts null and its flags start at their default.
            name = fieldName;
            wwrbpd = fieldName;
            wwrboy.Add(new vnbceb()
            {
                PageIndex = pageIndex,
                sryeww = x,sryewx = y,
                sryewy = width,sryewz = height,
                sryewt = this
            });
        }
        private vnbceb ToWidget(vnbcee widget)
        {
            // Wraps a source widget in a new vnbceb owned by this field.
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
