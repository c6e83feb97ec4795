/*
 * Holds one widget rectangle of a form field: its page, position, size, contents, title, style and
 * appearance name. Each of those setters calls UpdateFormFieldAnnotation for the parent field, but
 * only when DocumentId, the parent and the client are all set. The parent, client, document id and
 * appearance-state list change without any call.
 */
using System.Collections.Generic;
using EvtaLiaware;
namespace Iron.Ocr.Extensions
{
    internal class ueucmo : ueucmr, ueucmq, ueuclm, IDocumentObject
    {
        private string contents; public string qcxlbr { get => contents; set { contents = value; if (DocumentId != null && qcxlbt != null && xywhst != null) xywhst.UpdateFormFieldAnnotation(DocumentId, qcxlbt, this); } }
        private string appearanceName; public string qcxlbv { get => appearanceName; set { appearanceName = value; if (DocumentId != null && qcxlbt != null && xywhst != null) xywhst.UpdateFormFieldAnnotation(DocumentId, qcxlbt, this); } }
        /// <summary>
        /// The style starts at gpdtll(8), the same value the reset button passes explicitly.
        /// </summary>
        private ueucne style = (ueucne)ueuctc.gpdtll(8); public ueucne qcxlbs { get => style; set { style = value; if (DocumentId != null && qcxlbt != null && xywhst != null) xywhst.UpdateFormFieldAnnotation(DocumentId, qcxlbt, this); } }
        private ueucmp parentField; public ueucmp qcxlbt { get => parentField; set => parentField = value; }
        private List<string> appearanceStates = new List<string>(); public List<string> qcxlbq { get => appearanceStates; protected set => appearanceStates = value; }
        private ueucnk documentClient; public ueucnk xywhst { get => documentClient; set => documentClient = value; }
        private double height; public double xywhsx { get => height; set { height = value; if (DocumentId != null && qcxlbt != null && xywhst != null) xywhst.UpdateFormFieldAnnotation(DocumentId, qcxlbt, this); } }
        /// <summary>
        /// A stored number below gpdtll(1) counts as unset, and the parent's ObjNum is returned
        /// instead. Without a parent, the stored number is returned as it is.
        /// </summary>
        private uint objNum; public uint ObjNum { get { if (objNum < (uint)ueuctc.gpdtll(1) && qcxlbt != null) return qcxlbt.ObjNum; return objNum; } set => objNum = value; }
        private string title; public string qcxlbu { get => title; set { title = value; if (DocumentId != null && qcxlbt != null && xywhst != null) xywhst.UpdateFormFieldAnnotation(DocumentId, qcxlbt, this); } }
        private uint pageIndex; public uint PageIndex { get => pageIndex; set { pageIndex = value; if (DocumentId != null && qcxlbt != null && xywhst != null) xywhst.UpdateFormFieldAnnotation(DocumentId, qcxlbt, this); } }
        private IDocumentId documentId; public IDocumentId DocumentId { get => documentId; set => documentId = value; }
        private double x; public double xywhsu { get => x; set { x = value; if (DocumentId != null && qcxlbt != null && xywhst != null) xywhst.UpdateFormFieldAnnotation(DocumentId, qcxlbt, this); } }
        private double y; public double xywhsv { get => y; set { y = value; if (DocumentId != null && qcxlbt != null && xywhst != null) xywhst.UpdateFormFieldAnnotation(DocumentId, qcxlbt, this); } }
        private double width; public double xywhsw { get => width; set { width = value; if (DocumentId != null && qcxlbt != null && xywhst != null) xywhst.UpdateFormFieldAnnotation(DocumentId, qcxlbt, this); } }
        public ueucmo() { }
        /// <summary>
        /// Copies another rectangle mostly into backing fields, so nothing is sent while copying.
        /// The appearance-state list is used as the source returns it, without copying. ObjNum is
        /// read through the source's getter, so the value stored here may already be the source
        /// parent's number.
        /// </summary>
        internal ueucmo(ueucmr _annotation) { style = _annotation.qcxlbs; contents = _annotation.qcxlbr; qcxlbq = _annotation.qcxlbq; xywhst = ((ueuclm)_annotation).xywhst; qcxlbt = _annotation.qcxlbt; ObjNum = _annotation.ObjNum; title = _annotation.qcxlbu; DocumentId = _annotation.DocumentId; pageIndex = _annotation.PageIndex; x = ((ueucmq)_annotation).xywhsu; y = ((ueucmq)_annotation).xywhsv; width = ((ueucmq)_annotation).xywhsw; height = ((ueucmq)_annotation).xywhsx; appearanceName = _annotation.qcxlbv; }
    }
}
