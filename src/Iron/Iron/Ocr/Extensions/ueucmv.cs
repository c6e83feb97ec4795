/*
 * Holds a reset-button form field whose geometry comes from its first rectangle, as for the submit
 * button. The action, flags, name and numeric value send UpdateFormField when both DocumentId and
 * the client are set. The option list and description change silently, and the value can be set
 * only by a constructor. Reading the flags always includes the gpdtll(47) bits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware;
namespace Iron.Ocr.Extensions
{
    internal class ueucmv : ueucmt, ueucmp, ueuclm, IDocumentObject, ueucmq
    {
        private List<ueucmr> rectangles = new List<ueucmr>();
        public List<ueucmr> xywhsy { get => rectangles; protected set => rectangles = value; }
        private List<string> optionList = new List<string>(); public List<string> xywhsz { get => optionList; protected set => optionList = value; }
        private string action; public string xywhta { get => action; set { action = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        private string qualifiedName; public string xywhtd { get => qualifiedName; protected set => qualifiedName = value; }
        private int numericValue; public int xywhte { get => numericValue; set { numericValue = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        private string fieldName; public string Name { get => fieldName; set { fieldName = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        public string xywhth => "Reset";
        private const string ImportIconScript = "event.target.buttonImportIcon();";
        /// <summary>
        /// The compound assignment goes through the xywhtb setter, which sends the update.
        /// </summary>
        public bool xywhtf { get => xywhtb.HasFlag((ueucnf)ueuctc.gpdtll(1)); set { if (value) xywhtb |= (ueucnf)ueuctc.gpdtll(1); else xywhtb &= (ueucnf)ueuctc.gpdtll(22); } }
        private string description; public string xywhtg { get => description; set => description = value; }
        /// <summary>
        /// Assignments are discarded, so the value comes only from a constructor.
        /// </summary>
        private string fieldValue; public string xywhti { get => fieldValue; set { } }
        /// <summary>
        /// The getter ORs gpdtll(47) back in, so clearing those bits never shows when read, even
        /// though the stored flags may lack them.
        /// </summary>
        private ueucnf flags = (ueucnf)ueuctc.gpdtll(47); public ueucnf xywhtb { get => flags | (ueucnf)ueuctc.gpdtll(47); set { flags = value; if (DocumentId != null && xywhst != null) xywhst.UpdateFormField(DocumentId, this); } }
        public string xywhtc => "ResetFormButton";
        /// <summary>
        /// The client is passed to each rectangle present at the time of assignment.
        /// </summary>
        private ueucnk documentClient; public ueucnk xywhst { get => documentClient; set { documentClient = value; foreach (ueucmr rectangle in xywhsy) ((ueuclm)rectangle).xywhst = value; } }
        private IDocumentId documentId; public IDocumentId DocumentId { get => documentId; set { documentId = value; foreach (ueucmr rectangle in xywhsy) rectangle.DocumentId = value; } }
        private uint objNum; public uint ObjNum { get => objNum; set => objNum = value; }
        /// <summary>
        /// With no rectangles, the page reads as gpdtll(0) and writes are dropped. The coordinates
        /// below do the same with gpdtlo(36).
        /// </summary>
        public uint PageIndex { get { if (xywhsy.Count == 0) return (uint)ueuctc.gpdtll(0); return xywhsy.First().PageIndex; } set { if (xywhsy.Count != 0) xywhsy.First().PageIndex = value; } }
        public ueucng Type => (ueucng)ueuctc.gpdtll(9);
        public double xywhsu { get { if (xywhsy.Count == 0) return ueuctc.gpdtlo(36); return ((ueucmq)xywhsy.First()).xywhsu; } set { if (xywhsy.Count != 0) ((ueucmq)xywhsy.First()).xywhsu = value; } }
        public double xywhsv { get { if (xywhsy.Count == 0) return ueuctc.gpdtlo(36); return ((ueucmq)xywhsy.First()).xywhsv; } set { if (xywhsy.Count != 0) ((ueucmq)xywhsy.First()).xywhsv = value; } }
        public double xywhsw { get { if (xywhsy.Count == 0) return ueuctc.gpdtlo(36); return ((ueucmq)xywhsy.First()).xywhsw; } set { if (xywhsy.Count != 0) ((ueucmq)xywhsy.First()).xywhsw = value; } }
        public double xywhsx { get { if (xywhsy.Count == 0) return ueuctc.gpdtlo(36); return ((ueucmq)xywhsy.First()).xywhsx; } set { if (xywhsy.Count != 0) ((ueucmq)xywhsy.First()).xywhsx = value; } }
        /// <summary>
        /// Wraps the source rectangles and re-parents them to this object. The client is set first,
        /// so it reaches the new rectangles. The action, flags, name and numeric value then go
        /// through their setters while DocumentId is still null, so none of them send an update.
        /// Assigning DocumentId also passes it to the rectangles.
        /// </summary>
        internal ueucmv(ueucmp source) { xywhsy = source.xywhsy.Select((rectangle) => new ueucmo(rectangle) { qcxlbt = this }).Cast<ueucmr>().ToList(); xywhst = ((ueuclm)source).xywhst; xywhta = source.xywhta; xywhtb = source.xywhtb; Name = source.Name; xywhte = source.xywhte; ObjNum = source.ObjNum; DocumentId = source.DocumentId; qualifiedName = source.xywhtd; fieldValue = source.xywhti; }
        /// <summary>
        /// Ties the field to a document with no client and sets the action to ResetForm. The flags
        /// keep their gpdtll(47) default, and each rectangle is re-parented and given the document
        /// id.
        /// </summary>
        internal ueucmv(IDocumentId _documentId, uint _objNum, string name, string text, IEnumerable<ueucmr> _rectangles) { documentId = _documentId; ObjNum = _objNum; action = "ResetForm"; fieldName = name; qualifiedName = name; fieldValue = text; this.xywhsy.AddRange(_rectangles); this.xywhsy.ForEach(delegate (ueucmr rectangle) { rectangle.qcxlbt = this; rectangle.DocumentId = _documentId; }); }
        /// <summary>
        /// The rectangle gets the appearance name ResetButton and style gpdtll(8). Its parent is
        /// set after the initializer, so none of these values are sent.
        /// </summary>
        public ueucmv(string name, uint pageNumber, double x, double y, double width, double height) { action = "ResetForm"; fieldName = name; qualifiedName = name; ueucmo rectangle = new ueucmo() { PageIndex = pageNumber, xywhsu = x, xywhsv = y, xywhsw = width, xywhsx = height, qcxlbv = "ResetButton", qcxlbs = (ueucne)ueuctc.gpdtll(8) }; rectangle.qcxlbt = this; this.xywhsy.Add(rectangle); }
    }
}
