/*
 * Holds a submit-button form field: its name, value, action, option list and flag bits live here,
 * while its position, size and page are taken from the first of its rectangles. Most setters send
 * the change through UpdateFormField, and the value setter uses SetFormFieldValue instead. Either
 * call happens only once both DocumentId and xywhst are set, so a field that is built or copied
 * while detached does not touch the document. Each constructor sets this object as the parent
 * (qcxlbt) of its rectangles.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using EvtaLiaware;
namespace Iron.Ocr.Extensions
{
    internal class ueucmn : ueucmt, ueucmp, ueuclm, IDocumentObject, ueucmq
    {
        /// <summary>
        /// Widget rectangles of this field. Geometry and page are read from and written to the
        /// first entry only.
        /// </summary>
        private List<ueucmr> rectangles = new List<ueucmr>();
        public List<ueucmr> xywhsy { get => rectangles; protected set => rectangles = value; }
        /// <summary>
        /// Each boolean like this one reads a bit set from xywhtb. On write it ORs those bits in,
        /// or ANDs with a second constant. The write goes through the xywhtb setter, so it also
        /// sends an update when the field is attached.
        /// </summary>
        public bool ojgdqz { get => xywhtb.HasFlag((ueucnf)ueuctc.gpdtll(48)); set => xywhtb = value ? (xywhtb | (ueucnf)ueuctc.gpdtll(48)) : (xywhtb & (ueucnf)ueuctc.gpdtll(1113)); }
        public bool ojgdra { get => xywhtb.HasFlag((ueucnf)ueuctc.gpdtll(51)); set => xywhtb = value ? (xywhtb | (ueucnf)ueuctc.gpdtll(51)) : (xywhtb & (ueucnf)ueuctc.gpdtll(1114)); }
        /// <summary>
        /// The client is handed to each rectangle present at the time of assignment. Rectangles
        /// added later do not get it.
        /// </summary>
        private ueucnk documentClient; public ueucnk xywhst { get => documentClient; set { documentClient = value; foreach (ueucmr rectangle in xywhsy) ((ueuclm)rectangle).xywhst = value; } }
        private IDocumentId documentId; public IDocumentId DocumentId { get => documentId; set { documentId = value; foreach (ueucmr rectangle in xywhsy) rectangle.DocumentId = value; } }
        /// <summary>
        /// Only replacing the whole list sends an update. Editing the list that is returned changes
        /// nothing in the document.
        /// </summary>
        private List<string> optionList = new List<string>(); public List<string> xywhsz { get => optionList; set { optionList = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        private string action; public string xywhta { get => action; set { action = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        public bool ojgdrb { get => xywhtb.HasFlag((ueucnf)ueuctc.gpdtll(46)); set => xywhtb = value ? (xywhtb | (ueucnf)ueuctc.gpdtll(46)) : (xywhtb & (ueucnf)ueuctc.gpdtll(1115)); }
        private ueucnf flags; public ueucnf xywhtb { get => flags; set { flags = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        public string xywhtc => "SubmitFormButton";
        private string qualifiedName; public string xywhtd { get => qualifiedName; protected set => qualifiedName = value; }
        private int numericValue; public int xywhte { get => numericValue; set { numericValue = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        /// <summary>
        /// With no rectangles, the getter returns gpdtlo(36) and the setter does nothing. The other
        /// coordinates and PageIndex follow the same pattern.
        /// </summary>
        public double xywhsx { get { if (xywhsy.Count == 0) return ueuctc.gpdtlo(36); return ((ueucmq)xywhsy.First()).xywhsx; } set { if (xywhsy.Count != 0) ((ueucmq)xywhsy.First()).xywhsx = value; } }
        private string fieldName; public string Name { get => fieldName; set { fieldName = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        public string xywhth => "Submit";
        private uint objNum; public uint ObjNum { get => objNum; set => objNum = value; }
        public uint PageIndex { get { if (xywhsy.Count == 0) return (uint)ueuctc.gpdtll(0); return xywhsy.First().PageIndex; } set { if (xywhsy.Count != 0) xywhsy.First().PageIndex = value; } }
        /// <summary>
        /// The compound assignment already sends an update through the xywhtb setter, so an
        /// attached field gets two UpdateFormField calls.
        /// </summary>
        public bool xywhtf { get => xywhtb.HasFlag((ueucnf)ueuctc.gpdtll(1)); set { if (value) xywhtb |= (ueucnf)ueuctc.gpdtll(1); else xywhtb &= (ueucnf)ueuctc.gpdtll(22); if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        private string description; public string xywhtg { get => description; set { description = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        public ueucng Type => (ueucng)ueuctc.gpdtll(8);
        public double xywhsu { get { if (xywhsy.Count == 0) return ueuctc.gpdtlo(36); return ((ueucmq)xywhsy.First()).xywhsu; } set { if (xywhsy.Count != 0) ((ueucmq)xywhsy.First()).xywhsu = value; } }
        public double xywhsv { get { if (xywhsy.Count == 0) return ueuctc.gpdtlo(36); return ((ueucmq)xywhsy.First()).xywhsv; } set { if (xywhsy.Count != 0) ((ueucmq)xywhsy.First()).xywhsv = value; } }
        public double xywhsw { get { if (xywhsy.Count == 0) return ueuctc.gpdtlo(36); return ((ueucmq)xywhsy.First()).xywhsw; } set { if (xywhsy.Count != 0) ((ueucmq)xywhsy.First()).xywhsw = value; } }
        /// <summary>
        /// The new text goes to SetFormFieldValue rather than UpdateFormField.
        /// </summary>
        private string fieldValue; public string xywhti { get => fieldValue; set { fieldValue = value; if (DocumentId != null && xywhst != null) xywhst.SetFormFieldValue(DocumentId, this, value); } }
        /// <summary>
        /// Wraps each source rectangle in a new ueucmo whose parent is this object. The client is
        /// written to its backing field, and DocumentId is assigned only after the action, flags
        /// and name. Those setters therefore run while DocumentId is null and send nothing. The
        /// value is written to its field, so SetFormFieldValue is not called.
        /// </summary>
        internal ueucmn(ueucmp source) { xywhsy = source.xywhsy.Select((rectangle) => new ueucmo(rectangle) { qcxlbt = this }).Cast<ueucmr>().ToList(); xywhsz.AddRange(source.xywhsz); documentClient = ((ueuclm)source).xywhst; xywhta = source.xywhta; xywhtb = source.xywhtb; Name = source.Name; ObjNum = source.ObjNum; DocumentId = source.DocumentId; xywhtd = source.xywhtd; fieldValue = source.xywhti; }
        /// <summary>
        /// Ties the field to a document but gives it no client, so none of these assignments reach
        /// the document. The action is SubmitForm(FORM_PLAIN), the flags are gpdtll(46), and the
        /// name doubles as the qualified name. Each rectangle is re-parented and given the document
        /// id.
        /// </summary>
        internal ueucmn(IDocumentId _documentId, uint _objNum, string name, string text, IEnumerable<string> _options, IEnumerable<ueucmr> _rectangles) { documentId = _documentId; ObjNum = _objNum; xywhta = "SubmitForm(FORM_PLAIN)"; fieldName = name; this.fieldValue = text; xywhtd = name; xywhtb = (ueucnf)ueuctc.gpdtll(46); this.optionList.AddRange(_options); this.xywhsy.AddRange(_rectangles); this.xywhsy.ForEach(delegate (ueucmr rectangle) { rectangle.qcxlbt = this; rectangle.DocumentId = _documentId; }); }
        /// <summary>
        /// Builds a detached field with one rectangle. The rectangle's properties are set before it
        /// has a parent or a document id, so nothing is sent.
        /// </summary>
        public ueucmn(string name, string text, uint pageNumber, double x, double y, double width, double height, IEnumerable<string> options) { xywhta = "SubmitForm(FORM_PLAIN)"; fieldName = name; xywhtd = name; this.fieldValue = text; xywhtb = (ueucnf)ueuctc.gpdtll(46); ueucmo rectangle = new ueucmo() { PageIndex = pageNumber, xywhsu = x, xywhsv = y, xywhsw = width, xywhsx = height }; rectangle.qcxlbt = this; this.xywhsy.Add(rectangle); this.optionList.AddRange(options); }
    }
}
