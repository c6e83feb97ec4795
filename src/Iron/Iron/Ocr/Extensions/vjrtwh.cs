/*
 * Represents a form field with a replaceable option list, three extra flag properties, a text
 * value and widget annotations. Most setters store their value and, when both DocumentId and the
 * handler xmudbf are set, report to the handler: ulwumo through SetFormFieldValue and the rest
 * through UpdateFormField. Handler and document id assignments cascade to the current annotations,
 * and page and box properties use the first annotation only. Constructors copy another field, load
 * from document data, or create a new field with one annotation; the last two set the flags to
 * exactly the value essrqj tests.
 */
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;

using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal class vjrtwh : vjrtwn, vjrtwj, vjrtve, IPdfDocumentObject, IDocumentObject, vjrtwk
    {
        #region Merged Annotations
        /// <summary>
        /// Backed by the annotations field declared further down. Field initializers run before any
        /// constructor body, so this list already exists when the constructors use it.
        /// </summary>
        public List<vjrtwl> ulwume { get => annotations; protected set => annotations = value; }
        #endregion

        #region Flags
        /// <summary>
        /// Each flag property tests its own bit value with HasFlag. Setting ORs the bit into ulwumh
        /// and clearing ANDs with a separate mask. Both paths write through the ulwumh setter, so a
        /// change is reported when an id and handler are attached.
        /// </summary>
        public bool essrqh
        {
            get => ulwumh.HasFlag((vjrtwz)vjruap.xybvfi(168));
            set
            {
                if (value) ulwumh |= (vjrtwz)vjruap.xybvfi(168);
                else ulwumh &= (vjrtwz)vjruap.xybvfi(1168);
            }
        }
        public bool essrqi
        {
            get => ulwumh.HasFlag((vjrtwz)vjruap.xybvfi(170));
            set
            {
                if (value) ulwumh |= (vjrtwz)vjruap.xybvfi(170);
                else ulwumh &= (vjrtwz)vjruap.xybvfi(1169);
            }
        }
        /// <summary>
        /// The loading and creating constructors set ulwumh to exactly this property's flag value,
        /// so essrqj reads true on such fields until it is cleared.
        /// </summary>
        public bool essrqj
        {
            get => ulwumh.HasFlag((vjrtwz)vjruap.xybvfi(166));
            set
            {
                if (value) ulwumh |= (vjrtwz)vjruap.xybvfi(166);
                else ulwumh &= (vjrtwz)vjruap.xybvfi(1170);
            }
        }
        #endregion

        private vjrtxf handler;
        /// <summary>
        /// Handler assignment reaches only the annotations in the list at that moment.
        /// </summary>
        public vjrtxf xmudbf { get => handler; set { handler = value; foreach (var annotation in ulwume) annotation.xmudbf = value; } }

        private IDocumentId documentId;
        public IDocumentId DocumentId
        {
            get => documentId;
            set
            {
                documentId = value;
                foreach (var annotation in ulwume)
                    annotation.DocumentId = value;
            }
        }
        private List<vjrtwl> annotations = new List<vjrtwl>();

        #region Choice Fields
        /// <summary>
        /// Replacing the whole list reports the field, but calling Add or Remove on the returned
        /// list does not, because it is the live backing list.
        /// </summary>
        public List<string> ulwumf
        {
            get => options;
            set
            {
                options = value;
                if ((DocumentId != null) && (xmudbf != null)) xmudbf.UpdateFormField(DocumentId, this);
            }
        }
        private List<string> options = new List<string>();
        #endregion

        private string defaultAppearance;
        public string ulwumg
        {
            get => defaultAppearance;
            set
            {
                defaultAppearance = value;
                if ((DocumentId != null) && (xmudbf != null))
                    xmudbf.UpdateFormField(DocumentId, this);
            }
        }

        private vjrtwz fieldFlags;
        /// <summary>
        /// All three flag properties and ulwuml assign through this setter, so it is where their
        /// changes get reported.
        /// </summary>
        public vjrtwz ulwumh
        {
            get => fieldFlags;
            set
            {
                fieldFlags = value;
                if ((DocumentId != null) && (xmudbf != null))
                    xmudbf.UpdateFormField(DocumentId, this);
            }
        }

        public string ulwumi => vjruao.xybvff(62127);

        private string originalName;
        /// <summary>
        /// Fixed at construction; the protected setter reports nothing.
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

        /// <summary>
        /// With no annotations, the getter returns vjruap.xybvfl(2) and the setter is ignored.
        /// Otherwise both go to the first annotation, whose setter reports the change only if that
        /// annotation has an id, parent and handler.
        /// </summary>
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
        /// Same argument layout as the two-option field, with a different stored pattern.
        /// Unassigned slots stay null, and the formatted text is stored through ulwumg so it can be
        /// reported.
        /// </summary>
        public void utscjk(string fontName, int fontSize, Color color)
        {
            string format = vjruao.xybvff(62114);
            object[] args = new object[vjruap.xybvfi(14)];
            args[vjruap.xybvfi(0)] = fontName;
            args[vjruap.xybvfi(1)] = fontSize;
            args[vjruap.xybvfi(4)] = color.R / vjruap.xybvfk(24);
            args[vjruap.xybvfi(6)] = color.G / vjruap.xybvfk(24);
            args[vjruap.xybvfi(8)] = color.B / vjruap.xybvfk(24);
            ulwumg = string.Format(format, args);
        }

        #region Page Objects + Document
        public string Name
        {
            get => name;
            set
            {
                name = value;
                if ((DocumentId != null) && (xmudbf != null)) xmudbf.UpdateFormField(DocumentId, this);
            }
        }
        private string name;

        public string ulwumn => vjruao.xybvff(62153);

        public uint ObjNum { get => objNum; set => objNum = value; }
        private uint objNum;

        /// <summary>
        /// With no annotations, the getter falls back to vjruap.xybvfi(0) and a set is lost.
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
        #endregion

        #region Properties
        public bool ulwuml
        {
            get => ulwumh.HasFlag((vjrtwz)vjruap.xybvfi(1));
            set
            {
                // Clearing ANDs with the mask from vjruap.xybvfi(28), and either branch goes
                // through the ulwumh setter.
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

        public vjrtxa Type => (vjrtxa)vjruap.xybvfi(8);

        /// <summary>
        /// Same first-annotation rule as ulwumd, including the vjruap.xybvfl(2) fallback on an
        /// empty list.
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

        /// <summary>
        /// Sends the value itself through SetFormFieldValue, unlike the other setters.
        /// </summary>
        public string ulwumo
        {
            get => fieldValue;
            set
            {
                fieldValue = value;
                if ((DocumentId != null) && (xmudbf != null)) xmudbf.SetFormFieldValue(DocumentId, this, value);
            }
        }
        private string fieldValue;
        #endregion

        #region Constructors
        /// <summary>
        /// Clones annotations and reparents each clone to this instance. It copies the source's
        /// option strings into this field's own list, so later Add or Remove calls on either list
        /// do not affect the other.
        /// </summary>
        internal vjrtwh(vjrtwj source)
        {
            ulwume = source.ulwume
                .Select(annotation => new vjrtwi(annotation) { stniat = this })
                .Cast<vjrtwl>().ToList();
            options.AddRange(source.ulwumf);

            handler = source.xmudbf;
            defaultAppearance = source.ulwumg;
            fieldFlags = source.ulwumh;
            name = source.Name;
            ObjNum = source.ObjNum;
            // DocumentId is assigned through its property, so the id is also written onto every
            // cloned annotation. The handler goes straight into its field and is not pushed onto
            // the clones.
            DocumentId = source.DocumentId;
            ulwumj = source.ulwumj;
            fieldValue = source.ulwumo;
        }

        /// <summary>
        /// The default appearance comes from a stored string, and the flags start at the value
        /// essrqj tests. Annotations are reparented and given the id, but the handler stays unset,
        /// so nothing is reported until xmudbf is assigned.
        /// </summary>
        internal vjrtwh(
            IDocumentId _DocumentId,
            uint _ObjNum,
            string _Name,
            string _DefaultValue,
            IEnumerable<string> _Options,
            IEnumerable<vjrtwl> _Annotations)
        {
            annotations = new List<vjrtwl>();
            options = new List<string>();
            documentId = _DocumentId;
            ObjNum = _ObjNum;
            defaultAppearance = vjruao.xybvff(62195);
            name = _Name;
            ulwumj = _Name;
            fieldValue = _DefaultValue;
            fieldFlags = (vjrtwz)vjruap.xybvfi(166);
            options.AddRange(_Options);
            ulwume.AddRange(_Annotations);
            ulwume.ForEach(annotation => { annotation.stniat = this; annotation.DocumentId = _DocumentId; });
        }

        /// <summary>
        /// Creates one annotation on pageIndex with the X, Y, W, H box, then appends the choices.
        /// No id or handler is set, so construction reports nothing.
        /// </summary>
        public vjrtwh(
            string fullname,
            string default_value,
            uint pageIndex,
            double X, double Y, double W, double H,
            IEnumerable<string> choices)
        {
            defaultAppearance = vjruao.xybvff(62181);
            name = fullname;
            ulwumj = fullname;
            fieldValue = default_value;
            fieldFlags = (vjrtwz)vjruap.xybvfi(166);

            var annotation = new vjrtwi { PageIndex = pageIndex, ulwuma = X, ulwumb = Y, ulwumc = W, ulwumd = H };
            annotation.stniat = this;
            ulwume.Add(annotation);
            options.AddRange(choices);
        }
        #endregion
    }
}
