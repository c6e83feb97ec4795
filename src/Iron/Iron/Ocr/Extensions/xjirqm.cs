/*
 * Represents a form field that owns a list of widget objects and keeps an editor in sync with its
 * own state. Writes to the type, the flags, the alignment and the name call UpdateFormField, and
 * writes to the value call SetFormFieldValue, but only once both PdfDocumentId and the editor in
 * yrpayi are set. The boolean properties read and write single bits of vqveyn, so their writes go
 * through that same sync. Page index and geometry live on the first widget only, and fixed
 * defaults are used when there are no widgets.
 */
using EvtaLiaware;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    internal class xjirqm : xjirqh, xjirqd, xjirqz, IDocumentObject, xjirqe
    {
        /// <summary>
        /// Widgets of this field; every constructor points each widget's ynttuo back at this field,
        /// and the yrpayi and PdfDocumentId setters push their new values down to every entry
        /// present at that moment.
        /// </summary>
        public List<xjirqf> vqveyk { get; protected set; } = new List<xjirqf>();
        public List<string> vqveyl { get; protected set; } = new List<string>();
        /// <summary>
        /// Tests one mask against vqveyn; writing true ORs the mask in and false ANDs vqveyn with a
        /// second mask, both through the vqveyn setter so an attached editor is notified; the other
        /// flag properties below repeat this with their own mask pairs.
        /// </summary>
        public bool hwowkd { get => ((Enum)vqveyn).HasFlag((Enum)(xjirqt)xjirwm.pdciqk(1115)); set
            {
				if (value) { vqveyn = (xjirqt)((int)vqveyn | xjirwm.pdciqk(1115)); }
				else { vqveyn &= (xjirqt)xjirwm.pdciqk(1116); }
							} }
        public bool hwowke { get => ((Enum)vqveyn).HasFlag((Enum)(xjirqt)xjirwm.pdciqk(1117)); set
            {
				if (value) { vqveyn = (xjirqt)((int)vqveyn | xjirwm.pdciqk(1117)); }
				else { vqveyn &= (xjirqt)xjirwm.pdciqk(1118); }
							} }
        private string fieldType;
        public string vqveym { get => fieldType; set 
            { fieldType = value;
				// Both the document id and the editor must be present before a change is pushed; a
				// field built by the public constructor has neither, so its edits stay local until
				// both are assigned.
				if (PdfDocumentId != null && yrpayi != null)
				{
					yrpayi.UpdateFormField(PdfDocumentId, this);
				}
			} }
        private xjirqt fieldFlags;
        public xjirqt vqveyn { get => fieldFlags; set
            {
                fieldFlags = value;
				if (PdfDocumentId != null && yrpayi != null)
				{
					yrpayi.UpdateFormField(PdfDocumentId, this);
				}
			} }
        public string vqveyo { get => xjirwl.pdciqh(59943); }
        private string fullName;
        /// <summary>
        /// Writable only from this class or subclasses, and like vqveyt and ObjNum a write here is
        /// never forwarded to the editor.
        /// </summary>
        public string vqveyp { get => fullName; protected set => fullName = value; }
        private int alignment;
        public int vqveyq { get => alignment; set
            {
				alignment = value;
				if (PdfDocumentId != null && yrpayi != null)
				{
					yrpayi.UpdateFormField(PdfDocumentId, this);
				}
			} }
        private string fieldName;
        public string vqveyr { get => fieldName; set
            {
				fieldName = value;
				if (PdfDocumentId != null && yrpayi != null)
				{
					yrpayi.UpdateFormField(PdfDocumentId, this);
				}
			} }
        public string vqveyu { get => xjirwl.pdciqh(59946); }
        public bool hwowkf { get => ((Enum)vqveyn).HasFlag((Enum)(xjirqt)xjirwm.pdciqk(45)); set {
				if (value) { vqveyn = (xjirqt)((int)vqveyn | xjirwm.pdciqk(45)); }
				else { vqveyn &= (xjirqt)xjirwm.pdciqk(1119); }
			} }
        public bool hwowkg { get => ((Enum)vqveyn).HasFlag((Enum)(xjirqt)xjirwm.pdciqk(31)); set {
				if (value) { vqveyn = (xjirqt)((int)vqveyn | xjirwm.pdciqk(31)); }
				else { vqveyn &= (xjirqt)xjirwm.pdciqk(1120); }
			} }
        public bool hwowkh { get => ((Enum)vqveyn).HasFlag((Enum)(xjirqt)xjirwm.pdciqk(39)); set
            {
				if (value) { vqveyn = (xjirqt)((int)vqveyn | xjirwm.pdciqk(39)); }
				else { vqveyn &= (xjirqt)xjirwm.pdciqk(1121); }
			} }
        public bool vqveys { get => ((Enum)vqveyn).HasFlag((Enum)(xjirqt)xjirwm.pdciqk(1)); set
            {
				if (value) { vqveyn = (xjirqt)((int)vqveyn | xjirwm.pdciqk(1)); }
				else { vqveyn &= (xjirqt)xjirwm.pdciqk(19); }
			} }
        private string description;
        public string vqveyt { get => description; set => description = value; }
        private string fieldValue;
        public string vqveyw { get => fieldValue; set
            {
				fieldValue = value;
				if (PdfDocumentId != null && yrpayi != null)
				{
					// The value reaches the editor through SetFormFieldValue with the new value
					// passed alongside the field, not through UpdateFormField.
					yrpayi.SetFormFieldValue(PdfDocumentId, this, value);
				}
			} }
        private xjirqy formEditor;
        public xjirqy yrpayi { get => formEditor; set
            {
				formEditor = value;
				// Widgets added to vqveyk after this assignment do not receive the editor, so fill
				// the list first.
				foreach (xjirqf field in vqveyk)
				{
					((xjirqz)field).yrpayi = value;
				}
			} }
        private IPdfDocumentId documentId;
        public IPdfDocumentId PdfDocumentId { get => documentId; set
            {
                documentId = value;
				// Same propagation as yrpayi: only widgets already in vqveyk get the new id.
				foreach (xjirqf field in vqveyk)
				{
					field.PdfDocumentId = value;
				}
			} }
        private uint objectNumber;
        public uint ObjNum { get => objectNumber; set => objectNumber = value; }
        public uint PageIndex { 
            get { 
                // With no widgets the getter returns a fixed value and the setter does nothing;
                // with several, only the first widget is read or moved.
                if (vqveyk.Count== 0) { return (uint)xjirwm.pdciqk(0); }
                return vqveyk.First().PageIndex; 
            }
            set { 
                if (vqveyk.Count != 0)
                {
                    vqveyk.First().PageIndex = value;
                }
            } }
        public xjirqu vqveyv { get => (xjirqu)xjirwm.pdciqk(9); }
        public double ynttur
        {
            get
            {
                // Geometry follows the PageIndex rule: an empty field reports a fixed pdciqn
                // default and ignores writes, otherwise the first widget holds the value; the next
                // three properties behave the same way.
                if (vqveyk.Count == 0) { return xjirwm.pdciqn(37); }
                return ((xjirqe)vqveyk.First()).ynttur;
            }
            set
            {
                if (vqveyk.Count != 0)
                {
                    ((xjirqe)vqveyk.First()).ynttur = value;
                }
            }
        }
        public double ynttus
        {
            get
            {
                if (vqveyk.Count == 0) { return xjirwm.pdciqn(37); }
                return ((xjirqe)vqveyk.First()).ynttus;
            }
            set
            {
                if (vqveyk.Count != 0)
                {
                    ((xjirqe)vqveyk.First()).ynttus = value;
                }
            }
        }
        public double ynttut
        {
            get
            {
                if (vqveyk.Count == 0) { return xjirwm.pdciqn(37); }
                return ((xjirqe)vqveyk.First()).ynttut;
            }
            set
            {
                if (vqveyk.Count != 0)
                {
                    ((xjirqe)vqveyk.First()).ynttut = value;
                }
            }
        }
        public double ynttuu
        {
            get
            {
                if (vqveyk.Count == 0) { return xjirwm.pdciqn(37); }
                return ((xjirqe)vqveyk.First()).ynttuu;
            }
            set
            {
                if (vqveyk.Count != 0)
                {
                    ((xjirqe)vqveyk.First()).ynttuu = value;
                }
            }
        }
        
        /// <summary>
        /// Widgets are cloned first so that assigning yrpayi and PdfDocumentId through their
        /// properties passes both to the copies; the remaining state goes straight into backing
        /// fields, so copying triggers no editor calls.
        /// </summary>
        internal xjirqm(xjirqd source) {
            vqveyk = source.vqveyk.Select(CopyWidget).Cast<xjirqf>().ToList();
            yrpayi = ((xjirqz)source).yrpayi;
            fieldType = source.vqveym;
            fieldFlags = source.vqveyn;
            fieldName = source.vqveyr;
            alignment = source.vqveyq;
            ObjNum = source.ObjNum;
            PdfDocumentId = source.PdfDocumentId;
            vqveyp = source.vqveyp;
            fieldValue = source.vqveyw;
        }
        
        /// <summary>
        /// Adopts existing widgets, setting each one's document id directly because documentId is
        /// written to the backing field, which skips the property's propagation; no editor is set,
        /// so edits stay local until yrpayi is assigned.
        /// </summary>
        internal xjirqm(IPdfDocumentId pdfDocumentId, uint objNum, string name, string value, IEnumerable<xjirqf> widgets)
        {
            documentId = pdfDocumentId;
            ObjNum = objNum;
            fieldType = xjirwl.pdciqh(59951);
            fieldName = name;
            vqveyp = name;
            fieldValue = value;
            vqveyk.AddRange(widgets);
            vqveyk.ForEach(widget =>
            {
                widget.ynttuo = this;
                widget.PdfDocumentId = pdfDocumentId;
            });
        }
        
        /// <summary>
        /// Creates a standalone field with one new xjirqc widget at the given page and rectangle;
        /// vqveyr and vqveyp both start as name.
        /// </summary>
        public xjirqm(string name, string value, uint pageIndex, double x, double y, double width, double height) {
            fieldType = xjirwl.pdciqh(59907);
            fieldName = name;
            vqveyp = name;
            fieldValue = value;
            var widget = new xjirqc { PageIndex = pageIndex, ynttur = x, ynttus = y, ynttut = width, ynttuu = height };
            widget.ynttuo = this;
            vqveyk.Add(widget);
        }
        
        private xjirqc CopyWidget(xjirqf widget) {
            // The initializer sets ynttuo to this field, so the copy refers to the new field
            // whatever the source widget referred to.
            return new xjirqc(widget) { ynttuo = this };
        }
    }
}
