/*
 * Represents a form field whose option list is gathered from its widgets and whose value must
 * match one of those options. Each setter stores the new value and then notifies the editor in
 * xywhst, but only once both DocumentId and xywhst are set. Setting xywhst or DocumentId passes
 * the new value on to every widget in xywhsy. The position properties read and write only the
 * first widget. The three constructors cover copying another ueucmp, rebuilding a field from
 * document data, and creating a new field with a single widget.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal class ueucmw : ueucms , ueucmt , ueucmp , ueuclm , EvtaLiaware.IDocumentObject , ueucmq
    {
        /// <summary>
        /// Replacing the list through the protected setter does not point the new widgets' qcxlbt
        /// back at this field, and does not give them its DocumentId.
        /// </summary>
        public System.Collections.Generic.List<ueucmr> xywhsy
        {
            get => widgets;
            protected set => widgets = value;
        }

        public System.Collections.Generic.List<string> xywhsz
        {
            get
            {
                // The list is rebuilt on every read by joining each widget's qcxlbq and dropping
                // any entry that equals a fixed string once lowercased and trimmed. Adding to the
                // returned list does not change the widgets.
                return xywhsy.SelectMany(widget => widget?.qcxlbq).Where(option => option?.ToLower().Trim() != ueuctb.gpdtli(52214)).ToList();
            }
        }

        public string xywhta
        {
            get => text;
            set
            {
                text = value;
                // No editor call is made until both a document id and an editor are attached;
                // before that, changes stay only in this object.
                if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this);
            }
        }

        public ueucnf xywhtb
        {
            get => flags;
            set
            {
                flags = value;
                if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this);
            }
        }

        public string xywhtc
        {
            get => ueuctb.gpdtli(51941);
        }

        public string xywhtd
        {
            get => fullName;
            protected set => fullName = value;
        }

        public int xywhte
        {
            get => number;
            set
            {
                number = value;
                if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this);
            }
        }

        public string Name
        {
            get => name;
            set
            {
                name = value;
                if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this);
            }
        }

        public string xywhth
        {
            get => ueuctb.gpdtli(51937);
        }

        public bool xywhtf
        {
            // Reads a single bit of xywhtb.
            get => xywhtb.HasFlag((ueucnf)ueuctc.gpdtll(1));
            set
            {
                // The assignment goes through the xywhtb property, which already calls
                // UpdateFormField, so each set of this property notifies the editor twice.
                if (value) xywhtb |= (ueucnf)ueuctc.gpdtll(1);
                else xywhtb &= (ueucnf)ueuctc.gpdtll(22);
                if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this);
            }
        }

        public string xywhtg
        {
            get => description;
            set
            {
                description = value;
                if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this);
            }
        }

        public int yxdijt
        {
            // Matching ignores case and surrounding whitespace, so a value of " Red" finds the
            // option "red". The result is -1 when the current value is not among the options.
            get => xywhsz.Select(option => option.Trim().ToLower()).ToList().IndexOf(xywhti.Trim().ToLower());
            // Setting goes through ptfbuj, so its range checks and the validation in xywhti both
            // apply.
            set => ptfbuj(value);
        }

        public ueucng Type
        {
            get => (ueucng)ueuctc.gpdtll(7);
        }

        public string xywhti
        {
            get => currentValue;
            set
            {
                System.Collections.Generic.List<string> options                     = xywhsz;
                // A value is accepted if it matches an option (ignoring case and trim) or either
                // of two fixed strings. Otherwise the exception message lists the options, joined
                // by a separator.
                if (!(options.Select(option => option.Trim().ToLower()).Contains(value.Trim().ToLower()) || (value.Trim().ToLower() == ueuctb.gpdtli(51950) || value.Trim().ToLower() == ueuctb.gpdtli(51946))))
                    throw new ueubzn(ueuctb.gpdtli(51959) + value + ueuctb.gpdtli(51911) + options.Aggregate((joined , next) => joined + ueuctb.gpdtli(52210) + next) + ueuctb.gpdtli(51896));
                currentValue = value;
                // Value changes use SetFormFieldValue and pass the new value, whereas the other
                // setters use UpdateFormField.
                if (DocumentId != null && xywhst != null) xywhst.SetFormFieldValue(DocumentId, this, value);
            }
        }

        public ueucnk xywhst
        {
            get => editor;
            set
            {
                editor = value;
                // Each widget is cast to ueuclm so that its own xywhst receives the same editor.
                foreach (ueucmr widget in xywhsy) ((ueuclm) widget).xywhst = value;
            }
        }

        public EvtaLiaware.IDocumentId DocumentId
        {
            get => documentId;
            set
            {
                documentId = value;
                foreach (ueucmr widget in xywhsy) widget.DocumentId = value;
            }
        }

        public uint ObjNum
        {
            get => objectNumber;
            set => objectNumber = value;
        }

        public uint PageIndex
        {
            get
            {
                // With no widgets, a fixed fallback is returned instead of a page index.
                if (xywhsy.Count == 0) return (uint)ueuctc.gpdtll(0);
                return xywhsy.First().PageIndex;
            }
            set
            {
                // Only the first widget is moved; with no widgets, the assignment is silently
                // ignored.
                if (xywhsy.Count != 0) xywhsy.First().PageIndex = value;
            }
        }

        public double xywhsu
        {
            get
            {
                if (xywhsy.Count == 0) return ueuctc.gpdtlo(36);
                return xywhsy.First().xywhsu;
            }
            set
            {
                if (xywhsy.Count != 0) xywhsy.First().xywhsu = value;
            }
        }

        public double xywhsv
        {
            get
            {
                if (xywhsy.Count == 0) return ueuctc.gpdtlo(36);
                return xywhsy.First().xywhsv;
            }
            set
            {
                if (xywhsy.Count != 0) xywhsy.First().xywhsv = value;
            }
        }

        public double xywhsw
        {
            get
            {
                if (xywhsy.Count == 0) return ueuctc.gpdtlo(36);
                return xywhsy.First().xywhsw;
            }
            set
            {
                if (xywhsy.Count != 0) xywhsy.First().xywhsw = value;
            }
        }

        public double xywhsx
        {
            get
            {
                if (xywhsy.Count == 0) return ueuctc.gpdtlo(36);
                return xywhsy.First().xywhsx;
            }
            set
            {
                if (xywhsy.Count != 0) xywhsy.First().xywhsx = value;
            }
        }

        internal ueucmw(ueucmp source)
        {
            // Each source widget is passed to a new ueucmo whose qcxlbt points at this field. The
            // list replaces the empty one from the field initializer.
            xywhsy = source.xywhsy.Select(widget => new ueucmo(widget)
            {
                qcxlbt = this
            }).Cast<ueucmr>().ToList();
            // The editor is stored in the field directly, so the new widgets do not receive it.
            // DocumentId, assigned below through the property, does reach them.
            editor = source.xywhst;
            text = source.xywhta;
            flags = source.xywhtb;
            name = source.Name;
            ObjNum = source.ObjNum;
            DocumentId = source.DocumentId;
            xywhtd = source.xywhtd;
            currentValue = source.xywhti;
        }

        internal ueucmw(EvtaLiaware.IDocumentId docId , uint objNum , string fieldName , string fieldValue , System.Collections.Generic.IEnumerable<ueucmr> fieldWidgets)
        {
            // This runs before the widgets are added, so the property reaches none of them; the
            // loop below gives each widget docId instead.
            DocumentId = docId;
            ObjNum = objNum;
            name = fieldName;
            xywhtd = fieldName;
            currentValue = fieldValue;
            xywhsy.AddRange(fieldWidgets);
            xywhsy.ForEach(widget =>
            {
                widget.qcxlbt = this;
                widget.DocumentId = docId;
            });
        }

        public ueucmw(string fieldName , string fieldValue , uint pageIndex , double left , double top , double right , double bottom)
        {
            name = fieldName;
            xywhtd = fieldName;
            currentValue = fieldValue;
            // No DocumentId or editor is set here, so no editor calls happen until both are
            // assigned later.
            xywhsy.Add(new ueucmo
            {
                PageIndex = pageIndex,
                xywhsu = left,
                xywhsv = top,
                xywhsw = right,
                xywhsx = bottom,
                qcxlbt = this
            });
        }

        public string ptfbuj(int index = -1)
        {
            // Throws when there are too few options, when there are several options and the index
            // is negative, or when the index is past the end. A negative index that gets through
            // these checks is then replaced by a constant.
            if (xywhsz.Count < ueuctc.gpdtll(1)) throw new System.Exception(ueuctb.gpdtli(51898));
            if (xywhsz.Count > ueuctc.gpdtll(1) && index < ueuctc.gpdtll(0)) throw new System.Exception(ueuctb.gpdtli(52079));
            if (xywhsz.Count > ueuctc.gpdtll(0) && index >= xywhsz.Count) throw new System.Exception(string.Format(ueuctb.gpdtli(52031) , xywhsz.Count));
            if (index < ueuctc.gpdtll(0)) index = ueuctc.gpdtll(0);
            // The assignment goes through xywhti, so the option is validated again and pushed to
            // the editor.
            xywhti = xywhsz[index];
            return xywhti;
        }

        /// <summary>
        /// Assigns through the validating setter, so hiavfr must pass the same option check.
        /// </summary>
        public void ptfbuk() => xywhti = hiavfr;

        /// <summary>
        /// Static and writable, so a change affects every instance's ptfbuk.
        /// </summary>
        public static string hiavfr = ueuctb.gpdtli(52201);
        private System.Collections.Generic.List<ueucmr> widgets = new System.Collections.Generic.List<ueucmr>();
        private string text;
        private string fullName;
        private int number;
        private string name;
        private string description;
        private string currentValue;
        private ueucnk editor;
        private EvtaLiaware.IDocumentId documentId;
        private uint objectNumber;
        /// <summary>
        /// Fields start with a preset flag value rather than zero.
        /// </summary>
        private ueucnf flags = (ueucnf)ueuctc.gpdtll(43);
    }
}
