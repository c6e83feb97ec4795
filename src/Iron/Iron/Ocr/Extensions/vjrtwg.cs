/*
 * Represents a two-option form field whose text value is set from one of the two strings in ulwumf
 * or from the static lflsvr string, and whose position lives in its widget annotations. Setters
 * store the backing field and, once both DocumentId and the handler xmudbf are set, report the
 * field through UpdateFormField, or through SetFormFieldValue for ulwumo. Handler and document id
 * assignments cascade to the current annotations, while page and box properties read and write the
 * first annotation only. Constructors fill backing fields directly, so building an instance makes
 * no handler call.
 */
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;

using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal class vjrtwg : vjrtwm, vjrtwn, vjrtwj, vjrtve, IPdfDocumentObject, IDocumentObject, vjrtwk
    {
        #region Merged Annotations
        /// <summary>
        /// Widget annotations belonging to this field; every constructor points each annotation's
        /// stniat back at this instance, and the first entry supplies PageIndex and the box values.
        /// </summary>
        private List<vjrtwl> annotations = new List<vjrtwl>();
        public List<vjrtwl> ulwume { get => annotations; protected set => annotations = value; }
        #endregion

        #region Choice Fields
        /// <summary>
        /// A new two-entry list is built on every read, so adding to or editing the returned list
        /// changes nothing stored here; exybun picks its value by indexing into it.
        /// </summary>
        public List<string> ulwumf => new List<string> { vjruao.xybvff(62047), vjruao.xybvff(62035) };
        #endregion

        private vjrtxf handler;
        /// <summary>
        /// The handler is copied onto the annotations present at assignment time only; annotations
        /// added later keep whatever handler they already had.
        /// </summary>
        public vjrtxf xmudbf { get => handler; set { handler = value; foreach (var annotation in ulwume) annotation.xmudbf = value; } }

        private IDocumentId documentId;
        public IDocumentId DocumentId
        {
            get => documentId;
            // Like xmudbf, the id is written onto each current annotation, and no handler call is
            // made here.
            set
            {
                documentId = value;
                foreach (var annotation in ulwume)
                    annotation.DocumentId = value;
            }
        }

        private string defaultAppearance;
        public string ulwumg
        {
            get => defaultAppearance;
            set
            {
                defaultAppearance = value;
                // A change is reported only when both the id and the handler are already set;
                // otherwise the value is just stored, and assigning the id or handler later does
                // not replay it.
                if ((DocumentId != null) && (xmudbf != null))
                    xmudbf.UpdateFormField(DocumentId, this);
            }
        }

        private vjrtwz fieldFlags;
        public vjrtwz ulwumh { get => fieldFlags; set { fieldFlags = value; if ((DocumentId != null) && (xmudbf != null)) xmudbf.UpdateFormField(DocumentId, this); } }

        public string ulwumi => vjruao.xybvff(62038);

        private string originalName;
        /// <summary>
        /// Holds the name given at construction; unlike Name, its setter is protected and reports
        /// nothing to the handler.
        /// </summary>
        public string ulwumj { get => originalName; protected set => originalName = value; }

        private int fieldNumber;
        public int ulwumk
        {
            get => fieldNumber;
            set
            {
                fieldNumber = value;
                if ((DocumentId != null) && (xmudbf != null))
                    xmudbf.UpdateFormField(DocumentId, this);
            }
        }

        public string Name
        {
            get => name;
            set
            {
                name = value;
                if ((DocumentId != null) && (xmudbf != null))
                    xmudbf.UpdateFormField(DocumentId, this);
            }
        }
        private string name;

        public string ulwumn => vjruao.xybvff(62026);

        public bool ulwuml
        {
            // True when every bit of the flag value from vjruap.xybvfi(1) is present in ulwumh,
            // following HasFlag semantics.
            get => ulwumh.HasFlag((vjrtwz)vjruap.xybvfi(1));
            set
            {
                // Setting ORs that flag in, and clearing ANDs ulwumh with the separate mask from
                // vjruap.xybvfi(28); both paths assign through the ulwumh setter.
                if (value) ulwumh |= (vjrtwz)vjruap.xybvfi(1); else ulwumh &= (vjrtwz)vjruap.xybvfi(28);
                if ((DocumentId != null) && (xmudbf != null)) xmudbf.UpdateFormField(DocumentId, this);
            }
        }

        private string description;
        public string ulwumm
        {
            get => description;
            set
            {
                description = value;
                if ((DocumentId != null) && (xmudbf != null)) xmudbf.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// Maps the text value to an index. Null becomes an empty string, which is then lower-cased
        /// and trimmed. Blank text or any of four listed strings yields vjruap.xybvfi(0), and any
        /// other text yields vjruap.xybvfi(1). For example, "   " trims to empty and takes the
        /// first branch. Setting this property calls exybun, which replaces the text with the
        /// option at that index.
        /// </summary>
        public int ulwump
        {
            get
            {
                switch ((ulwumo ?? string.Empty).ToLower().Trim())
                {
                    case var v when (
                        (string.IsNullOrWhiteSpace(v)) ||
                        (v == vjruao.xybvff(62031)) ||
                        (v == vjruao.xybvff(62019)) ||
                        (v == vjruao.xybvff(62020)) ||
                        (v == vjruao.xybvff(62078))
                    ): return vjruap.xybvfi(0);
                    default:                        return vjruap.xybvfi(1);
                }
            }
            set { exybun(value); }
        }

        public vjrtxa Type => (vjrtxa)vjruap.xybvfi(4);

        public string ulwumo
        {
            get => fieldValue;
            set
            {
                fieldValue = value;
                // This setter passes the new value itself to the handler through
                // SetFormFieldValue, rather than reporting the whole field.
                if ((DocumentId != null) && (xmudbf != null)) xmudbf.SetFormFieldValue(DocumentId, this, value);
            }
        }
        private string fieldValue;

        public uint ObjNum { get => objNum; set => objNum = value; }
        private uint objNum;

        /// <summary>
        /// With no annotations, the getter returns the fallback from vjruap.xybvfi(0) and the
        /// setter drops the value without notice.
        /// </summary>
        public uint PageIndex
        {
            get
            {
                if (ulwume.Count == 0) return (uint)vjruap.xybvfi(0);
                return ulwume.First().PageIndex;
            }
            set
            {
                if (ulwume.Count != 0)
                    ulwume.First().PageIndex = value;
            }
        }

        /// <summary>
        /// ulwuma through ulwumd follow the same first-annotation rule. With an empty list, each
        /// getter returns vjruap.xybvfl(2) and each setter does nothing. A set that reaches an
        /// annotation is reported by that annotation's own setter, not by this field.
        /// </summary>
        public double ulwuma
        {
            get
            {
                if (ulwume.Count == 0) return vjruap.xybvfl(2);
                return ulwume.First().ulwuma;
            }
            set
            {
                if (ulwume.Count != 0)
                    ulwume.First().ulwuma = value;
            }
        }

        public double ulwumb
        {
            get
            {
                if (ulwume.Count == 0) return vjruap.xybvfl(2);
                return ulwume.First().ulwumb;
            }
            set
            {
                if (ulwume.Count != 0)
                    ulwume.First().ulwumb = value;
            }
        }

        public double ulwumc
        {
            get
            {
                if (ulwume.Count == 0) return vjruap.xybvfl(2);
                return ulwume.First().ulwumc;
            }
            set
            {
                if (ulwume.Count != 0)
                    ulwume.First().ulwumc = value;
            }
        }

        public double ulwumd
        {
            get
            {
                if (ulwume.Count == 0) return vjruap.xybvfl(2);
                return ulwume.First().ulwumd;
            }
            set
            {
                if (ulwume.Count != 0)
                    ulwume.First().ulwumd = value;
            }
        }

        /// <summary>
        /// Formats a stored pattern with an argument array sized by vjruap.xybvfi(14), of which
        /// five slots are filled: font name, size, and each colour channel divided by
        /// vjruap.xybvfk(24). String.Format renders unfilled null slots as empty text if the
        /// pattern refers to them. The result is assigned through ulwumg, so it is reported when an
        /// id and handler are attached.
        /// </summary>
        public void utscjk(string fontName, int fontSize, Color color)
        {
            string format = vjruao.xybvff(62076);
            object[] args = new object[vjruap.xybvfi(14)];
            args[vjruap.xybvfi(0)] = fontName;
            args[vjruap.xybvfi(1)] = fontSize;
            args[vjruap.xybvfi(4)] = color.R / vjruap.xybvfk(24);
            args[vjruap.xybvfi(6)] = color.G / vjruap.xybvfk(24);
            args[vjruap.xybvfi(8)] = color.B / vjruap.xybvfk(24);
            ulwumg = string.Format(format, args);
        }

        #region Constructor
        /// <summary>
        /// Each source annotation is cloned into a new vjrtwi. The object initializer runs after
        /// the clone's constructor, so its stniat is replaced by this instance instead of the
        /// parent copied from the source.
        /// </summary>
        internal vjrtwg(vjrtwj source)
        {
            ulwume = source.ulwume
                .Select(annotation => new vjrtwi(annotation) { stniat = this })
                .Cast<vjrtwl>().ToList();

            // Writing backing fields directly means no handler calls fire here. The handler and id
            // are not pushed onto the clones, which keep the ones they copied from their sources.
            handler = source.xmudbf;
            defaultAppearance = source.ulwumg;
            fieldFlags = source.ulwumh;
            name = source.Name;
            ObjNum = source.ObjNum;
            documentId = source.DocumentId;
            ulwumj = source.ulwumj;
            fieldValue = source.ulwumo;
        }

        /// <summary>
        /// Name and ulwumj both start from _Name, and each supplied annotation is reparented to
        /// this instance and given the same document id. The handler stays unset, so nothing is
        /// reported until xmudbf is assigned.
        /// </summary>
        internal vjrtwg(
            IDocumentId _DocumentId,
            uint _ObjNum,
            string _Name,
            string _DefaultValue,
            IEnumerable<vjrtwl> _Annotations)
        {
            annotations = new List<vjrtwl>();
            documentId = _DocumentId;
            ObjNum = _ObjNum;
            name = _Name;
            ulwumj = _Name;
            fieldValue = _DefaultValue;
            ulwume.AddRange(_Annotations);
            ulwume.ForEach(annotation => { annotation.stniat = this; annotation.DocumentId = _DocumentId; });
        }

        /// <summary>
        /// Creates one annotation whose page index comes from the third argument and whose box
        /// comes from X, Y, W and H. No id or handler is set, so no setter here reports anything.
        /// </summary>
        public vjrtwg(
            string fullname,
            string default_value,
            uint ObjNum,
            double X, double Y, double W, double H)
        {
            name = fullname;
            ulwumj = fullname;
            fieldValue = default_value;

            var annotation = new vjrtwi { PageIndex = ObjNum, ulwuma = X, ulwumb = Y, ulwumc = W, ulwumd = H };
            annotation.stniat = this;
            ulwume.Add(annotation);
        }
        #endregion

        /// <summary>
        /// An index below vjruap.xybvfi(0) is replaced by vjruap.xybvfi(1), and an index above
        /// vjruap.xybvfi(1) throws a plain Exception. The chosen option is stored through ulwumo,
        /// which sends it to the handler through SetFormFieldValue, and is then returned.
        /// </summary>
        public string exybun(int index = -1)
        {
            if (index < vjruap.xybvfi(0)) index = vjruap.xybvfi(1);
            if (index > vjruap.xybvfi(1)) throw new System.Exception(vjruao.xybvff(62107));

            ulwumo = ulwumf[index];
            return ulwumo;
        }

        /// <summary>
        /// Resets the value to the shared lflsvr string through the ulwumo setter, so the reset is
        /// reported like any other value change.
        /// </summary>
        public void exybuo() => ulwumo = lflsvr;

        /// <summary>
        /// Public, static and not readonly, so assigning it changes what exybuo writes for every
        /// instance.
        /// </summary>
        public static string lflsvr =
            vjruao.xybvff(62123);
    }
}
