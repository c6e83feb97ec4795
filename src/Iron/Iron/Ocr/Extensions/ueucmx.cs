/*
 * Represents a form field that keeps its own stored option list and accepts any value without
 * checking it. Like the other field types, most setters store the value and then notify the editor
 * in xywhst when both DocumentId and xywhst are set. Setting xywhst or DocumentId passes the value
 * on to each widget in xywhsy. The position properties read and write only the first widget. Three
 * constructors copy another ueucmp, rebuild a field from document data, or create a new field with
 * one widget.
 */
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal class ueucmx : ueucmt , ueucmp , ueuclm , EvtaLiaware.IDocumentObject , ueucmq
    {
        public System.Collections.Generic.List<ueucmr> xywhsy
        {
            get => widgets;
            protected set => widgets = value;
        }

        public System.Collections.Generic.List<string> xywhsz
        {
            // The option list is stored rather than derived from the widgets. It starts empty, and
            // only derived types can replace it.
            get => options;
            protected set => options = value;
        }

        public ueucnk xywhst
        {
            get => editor;
            set
            {
                editor = value;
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

        public string xywhta
        {
            get => text;
            set
            {
                text = value;
                // Both a document id and an editor must be present before UpdateFormField is
                // called.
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
            get => ueuctb.gpdtli(52220);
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
            get => ueuctb.gpdtli(52216);
        }

        public bool xywhtf
        {
            // Reads a single bit of xywhtb.
            get => xywhtb.HasFlag((ueucnf)ueuctc.gpdtll(1));
            set
            {
                // The assignment goes through the xywhtb setter, which already notifies the
                // editor, so the call below makes a second notification.
                if (value) xywhtb |= (ueucnf)ueuctc.gpdtll(1);
                else xywhtb &= (ueucnf)ueuctc.gpdtll(22);
                if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this);
            }
        }

        public string xywhtg
        {
            get => description;
            // Unlike the other setters, this one does not notify the editor.
            set => description = value;
        }

        public ueucng Type
        {
            get => (ueucng)ueuctc.gpdtll(16);
        }

        public string xywhti
        {
            get => currentValue;
            set
            {
                // The value is not checked against xywhsz before it is stored and sent to the
                // editor with SetFormFieldValue.
                currentValue = value;
                if (DocumentId != null && xywhst != null) xywhst.SetFormFieldValue(DocumentId, this, value);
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
                // With no widgets, a fixed fallback is returned.
                if (xywhsy.Count == 0) return (uint)ueuctc.gpdtll(0);
                return xywhsy.First().PageIndex;
            }
            set
            {
                if (xywhsy.Count != 0) xywhsy.First().PageIndex = value;
            }
        }

        public double xywhsu
        {
            get
            {
                // With no widgets, a fixed fallback is returned; the setter then changes nothing.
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

        private ueucnk editor;
        private EvtaLiaware.IDocumentId documentId;
        private string text;
        private ueucnf flags;
        private string fullName;
        private int number;
        private string name;
        private string description;
        private string currentValue;
        private uint objectNumber;
        private System.Collections.Generic.List<ueucmr> widgets = new System.Collections.Generic.List<ueucmr>();
        private System.Collections.Generic.List<string> options = new System.Collections.Generic.List<string>();
        internal ueucmx(ueucmp source)
        {
            // Each source widget is passed to a new ueucmo whose qcxlbt points back at this field.
            xywhsy = source.xywhsy.Select(widget => new ueucmo(widget)
            {
                qcxlbt = this
            }).Cast<ueucmr>().ToList();
            // The editor is assigned to the field directly, so the new widgets do not receive it.
            editor = source.xywhst;
            text = source.xywhta;
            flags = source.xywhtb;
            name = source.Name;
            ObjNum = source.ObjNum;
            // The id is assigned to the field, not through the property, so the new widgets are
            // not given it here.
            documentId = source.DocumentId;
            xywhtd = source.xywhtd;
            currentValue = source.xywhti;
        }

        internal ueucmx(EvtaLiaware.IDocumentId docId , uint objNum , string fieldName , string fieldValue , System.Collections.Generic.IEnumerable<ueucmr> fieldWidgets)
        {
            // The id is set on the field directly; the loop below then gives it to each widget.
            documentId = docId;
            ObjNum = objNum;
            name = fieldName;
            xywhtd = fieldName;
            currentValue = fieldValue;
            // The widgets are appended to the list from the field initializer, then each is
            // pointed at this field.
            xywhsy.AddRange(fieldWidgets);
            xywhsy.ForEach(widget =>
            {
                widget.qcxlbt = this;
                widget.DocumentId = docId;
            });
        }

        /// <summary>
        /// No value is given, so xywhti stays null until it is set. No editor calls happen until a
        /// DocumentId and an editor are attached.
        /// </summary>
        public ueucmx(string fieldName , uint pageIndex , double left , double top , double right , double bottom)
        {
            name = fieldName;
            xywhtd = fieldName;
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
    }
}
