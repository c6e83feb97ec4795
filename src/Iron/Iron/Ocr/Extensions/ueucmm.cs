/*
 * Models a checkbox form field whose position comes from its first widget and whose changes go to
 * a client once both client and document id are set. Most setters store the value and then call
 * the client's form field update, while the value setter calls the client's value setter instead.
 * Setting the client or document id copies it onto the widgets present at that moment. The checked
 * state is read from the stored value and written by choosing one of two stock strings through
 * ptfbuj.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    internal class ueucmm : ueucms, ueucmt, ueucmp, ueuclm, IDocumentObject, ueucmq
    {
        private ueucnk client;

        private IDocumentId documentId;
        private string text;

        private ueucnf flags;
        private string fieldName;

        private int number;
        private string name;

        private string extraText;

        private string fieldValue;

        private uint objNum;

        public List<ueucmr> xywhsy { get => widgets; protected set => widgets = value; }

        /// <summary>
        /// Builds a new two-entry list on every read; entries 0 and 1 are the values ptfbuj writes
        /// for states 0 and 1.
        /// </summary>
        public List<string> xywhsz
            => new List<string> { System.Text.Encoding.UTF8.GetString(new byte[3] { 239, 187, 191 }), System.Text.Encoding.UTF8.GetString(new byte[4] { 240, 159, 152, 156 }), };

        private List<ueucmr> widgets = new List<ueucmr>();

        public ueucnk xywhst { get => client; set { client = value; foreach (var sub in xywhsy) sub.xywhst = value; } }
        public IDocumentId DocumentId { get => documentId; set { documentId = value; foreach (var sub in xywhsy) sub.DocumentId = value; } }

        public string xywhta { get => text; set { text = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }

        public ueucnf xywhtb { get => flags; set { flags = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }

        public string xywhtc => ueucse.whiteCheckBoxValue;

        public string xywhtd { get => fieldName; protected set => fieldName = value; }

        public int xywhte { get => number; set { number = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }

        public string Name { get => name; set { name = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }

        public string xywhth => ueucse.blackCheckBoxValue;

        /// <summary>
        /// Toggles only the Checked bit through xywhtb, whose own setter pushes an update before
        /// this setter's update call.
        /// </summary>
        public bool xywhtf { get => xywhtb.HasFlag(ueucnf.Checked); set { if (value) xywhtb |= ueucnf.Checked; else xywhtb &= ~ueucnf.Checked; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }

        public string xywhtg { get => extraText; set { extraText = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        public int yxdijt
        {
            get
            {
                // The value is trimmed and lowercased; a null value stays null and so counts as
                // unchecked.
                var lower = xywhti?.ToLower().Trim();
                // Blank text, either stock checkbox constant in any case, a tab or its entity form
                // read as 0; any other text reads as 1.
                if (string.IsNullOrWhiteSpace(lower) || lower == ueucse.whiteCheckBoxValue.ToLower() || lower == ueucse.blackCheckBoxValue.ToLower() || lower == "\t" || lower == "&#9;")
                    return 0;
                return 1;
            }
            // Writes go through ptfbuj, so a negative value checks the box and a value above 1
            // throws.
            set => ptfbuj(value);
        }
        public ueucng Type => ueucng.CheckBox;

        public string xywhti { get => fieldValue; set { fieldValue = value; if (DocumentId != null && xywhst != null) xywhst.SetFormFieldValue(DocumentId, this, value); } }
        public uint ObjNum { get => objNum; set => objNum = value; }
        public uint PageIndex
        {
            get
            {
                if (xywhsy.Count == 0)
                    return (0);
                return (System.Linq.Enumerable.First(xywhsy).PageIndex);
            }
            set { if (xywhsy.Count != 0) System.Linq.Enumerable.First(xywhsy).PageIndex = value; }
        }

        public double xywhsu
        {
            // Each coordinate proxies only the first widget and reads -1 when there are no
            // widgets; the page reads 0 in that case.
            get => xywhsy.Count == (0) ? (-(1)) : System.Linq.Enumerable.First(xywhsy).xywhsu;
            set { if (xywhsy.Count != (0)) System.Linq.Enumerable.First(xywhsy).xywhsu = value; }
        }

        public double xywhsv
        {
            get => xywhsy.Count == (0) ? (-(1)) : System.Linq.Enumerable.First(xywhsy).xywhsv;
            set { if (xywhsy.Count != (0)) System.Linq.Enumerable.First(xywhsy).xywhsv = value; }
        }

        public double xywhsw
        {
            get => xywhsy.Count == (0) ? (-(1)) : System.Linq.Enumerable.First(xywhsy).xywhsw;
            set { if (xywhsy.Count != (0)) System.Linq.Enumerable.First(xywhsy).xywhsw = value; }
        }

        public double xywhsx
        {
            get => xywhsy.Count == (0) ? (-(1)) : System.Linq.Enumerable.First(xywhsy).xywhsx;
            set { if (xywhsy.Count != (0)) System.Linq.Enumerable.First(xywhsy).xywhsx = value; }
        }

        internal ueucmm(ueucmp source)
        {
            // Each source widget is copied into a new widget that points back to this field;
            // backing fields are set directly, so no client calls fire.
            xywhsy = new List<ueucmr>(source.xywhsy.Select(detail => new ueucmo(detail) { qcxlbt = this }).Cast<ueucmr>().ToList());
            client = source.xywhst;
            text = source.xywhta;
            flags = source.xywhtb;
            name = source.Name;
            ObjNum = source.ObjNum;
            documentId = source.DocumentId;
            xywhtd = source.xywhtd;
            fieldValue = source.xywhti;
        }

        internal ueucmm(IDocumentId id, uint objectNumber, string newName, string newValue, IEnumerable<ueucmr> subFields)
        {
            xywhsy = new List<ueucmr>();
            documentId = id;
            ObjNum = objectNumber;
            name = newName;
            xywhtd = newName;
            fieldValue = newValue;
            xywhsy.AddRange(subFields);
            // The given sub fields are used as they are and pointed at this field and this
            // document id.
            xywhsy.ForEach(detail => { detail.qcxlbt = this; detail.DocumentId = id; });
        }

        /// <summary>
        /// Creates a detached field with one widget at the given page and coordinates; setters make
        /// no client calls until client and id are both assigned.
        /// </summary>
        public ueucmm(string newName, string newValue, uint pageIndex, double coordinate1, double coordinate2, double coordinate3, double coordinate4)
        {
            name = newName;
            xywhtd = newName;
            fieldValue = newValue;
            xywhsy.Add(new ueucmo { PageIndex = pageIndex, xywhsu = coordinate1, xywhsv = coordinate2, xywhsw = coordinate3, xywhsx = coordinate4, qcxlbt = this });
        }

        public string ptfbuj(int state = -(1))
        {
            // The default -1, like any negative state, becomes 1, so ptfbuj() stores and returns
            // the second entry of xywhsz.
            if (state < (0))
                state = (1);
            if (state > (1))
            {
                throw new Exception("input is out of possible values \r\n set 1-> for checkbox checked, blackCheckBoxValue - \r\n set (0)-> for checkbox unchecked, whiteCheckBoxValue - &#9;");
            }
            xywhti = xywhsz[state];
            return xywhti;
        }

        /// <summary>
        /// Writes the shared static tshefl string through xywhti, so an attached client receives
        /// it.
        /// </summary>
        public void ptfbuk()
            => xywhti = tshefl;

        public static string tshefl = System.Text.Encoding.UTF8.GetString(new byte[4] { 240, 159, 152, 161 });
    }
}
