/*
 * Represents a choice field: its allowed values are the option lists of its child elements. value
 * may only be set to one of them, matched case-insensitively after trimming, or to one of two
 * fixed strings. A valid value is stored as given and pushed with ownerPdfForm.SetFormFieldValue,
 * while edits to alt, defaultValue, tabIndex, mappingName, fieldFlags and readOnly push the whole
 * field with UpdateFormField; both happen only after PdfDocumentId and ownerPdfForm are set.
 * selectedIndex and setToValueAfterIndex convert between positions in the computed options list
 * and value, and setToValueNone resets value to textNone. Page and rectangle are delegated to the
 * first child, and the owner and document id cascade to all children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Iron.Ocr.Extensions
{
    internal class wfltax
        : wfltat
        , wfltau
        , wfltaq
        , wfltbm
        , EvtaLiaware.IDocumentObject
        , wfltar
    {
        /// <summary>
        /// Static and writable, so one assignment changes the none value for every instance.
        /// </summary>
        public static string textNone = wfltgv.tjvwbb(61652);

        private List<wfltas> formElementsInternal = new List<wfltas>();
        /// <summary>
        /// Default flags; unlike wfltaw, the getter here returns the stored flags without adding
        /// any bits.
        /// </summary>
        private wfltbg fieldFlagsInternal = (wfltbg)wfltgw.tjvwbe(37);
        private string defaultValueInternal;
        private string nameInternal;
        private int tabIndexInternal;
        private string altInternal;
        private string mappingNameInternal;
        private string valueInternal;
        private wfltbl ownerPdfFormField;
        private EvtaLiaware.IPdfDocumentId PdfDocumentIdInternal;
        private uint ObjNumInternal;

        /// <summary>
        /// A field which holds a list of elements which should be displayed as a choice, actions to execute when clicked, etc
        /// </summary>
        public List<wfltas> formElements
        {
            get => this.formElementsInternal;
            protected set => this.formElementsInternal = value;
        }

        /// <summary>
        /// Export values which match the formElements list
        /// </summary>
        public List<string> options
        {
            // Built fresh on every read by flattening each child's OptionsInternal in child order
            // and dropping entries whose trimmed, lowercased text equals one fixed string; null
            // entries pass the filter and are kept. Example: children with ["Red","Blue"] and
            // ["Green"] give ["Red","Blue","Green"]. Because a new list is returned, adding to it
            // does not change the field.
            get => this.formElements.SelectMany(formElements => formElements?.OptionsInternal).Where(p => p?.ToLower().Trim() != wfltgv.tjvwbb(61580)).ToList();
        }


        /// <summary>
        /// Copies another choice field, wrapping each child in a new wfltap with this field as
        /// parent. ownerPdfFormField is assigned directly, so no cascade runs here; the copied
        /// children already carry the owner from their sources. PdfDocumentId is set after
        /// defaultValue and alt, so those setters do not notify during construction.
        /// </summary>
        internal wfltax(wfltaq vertexObj) : base()
        {
            this.formElements = vertexObj.formElements.Select(s => new wfltap(s) { ParentForm = this }).Cast<wfltas>().ToList();
            this.ownerPdfFormField = ((wfltbm)vertexObj).ownerPdfForm;
            this.defaultValue = vertexObj.defaultValue;
            this.fieldFlagsInternal = vertexObj.fieldFlags;
            // Assigned to the field, so the copied value skips the option check in the value
            // setter.
            this.valueInternal = vertexObj.value;
            this.alt = vertexObj.alt;
            this.tabIndexInternal = vertexObj.tabIndex;
            this.name = vertexObj.name;
            this.PdfDocumentId = vertexObj.PdfDocumentId;
            this.ObjNum = vertexObj.ObjNum;
        }

        /// <summary>
        /// Currently selected index
        /// </summary>
        public int selectedIndex
        {
            // Looks up value in options, ignoring case and surrounding spaces, and returns -1 if
            // it is absent. Example: options ["Red ","blue"] and value " BLUE" give 1. A null
            // value throws NullReferenceException.
            get { return options.Select(p => p.Trim().ToLower()).ToList().IndexOf(this.value.Trim().ToLower()); }
            // Setting goes through setToValueAfterIndex and is subject to its range rules.
            set { this.setToValueAfterIndex(value); }
        }

      
        /// <summary>
        /// Instanstiator primarily for parsing
        /// </summary>
        internal wfltax(EvtaLiaware.IPdfDocumentId pdfDocumentId, uint ObjNum, string name, string value, IEnumerable<wfltas> formElements)
        {
            // The children are adopted as passed. With the list still empty, the PdfDocumentId
            // setter cascades to nobody, so the ForEach sets each child's id directly.
            // defaultValue is not initialised here, and options is computed from the children.
            this.formElements = new List<wfltas>();

            this.fieldFlagsInternal = (wfltbg)wfltgw.tjvwbe(37);

            EvtaLiaware.IPdfDocumentId l_PdfDocumentId = pdfDocumentId;
            this.PdfDocumentId = l_PdfDocumentId;
            this.ObjNum = ObjNum;
            this.alt = name;
            this.name = name;
            this.valueInternal = value;
            this.formElements.AddRange(formElements);
            this.formElements.ForEach(f => { f.ParentForm = this; f.PdfDocumentId = l_PdfDocumentId; });
        }

        /// <summary>
        /// Builds a field with one child and no options. value is written to the field directly, so
        /// the option check in the value setter does not apply.
        /// </summary>
        public wfltax(string xmlTag, string value, int ownerPageNumber, double left, double top, double right, double bottom)
        {
            this.alt = xmlTag;
            this.name = xmlTag;
            this.valueInternal = value;
            var img = new wfltap()
            {
                ownerPageNumber = ownerPageNumber
                ,
                left = left
                ,
                right = right
                ,
                top = top
                ,
                bottom = bottom
            };
            img.ParentForm = this;
            this.formElements.Add(img);
        }
        /// <summary>
        /// Sets this.value to the option at the given index.
        /// A negative index selects the first option when there is only one.
        /// </summary>
        public string setToValueAfterIndex(int index = -1)
        {
            // No options throws; several options with a negative index throws; an index at or
            // beyond the count throws with the count in the message. That leaves a negative index
            // valid only when there is exactly one option, and it is mapped to 0. Example: options
            // ["Yes"] with index -1 selects "Yes"; options ["A","B"] with index 2 throws.
            if (options.Count < 1)
            {
                throw new Exception(wfltgv.tjvwbb(62352));
            }
            if (options.Count > 1 && index < 0)
            {
                throw new Exception(wfltgv.tjvwbb(61526));
            }
            if (options.Count > 0 && index >= options.Count)
            {
                throw new Exception(String.Format(wfltgv.tjvwbb(61446), options.Count));
            }
            if (index < 0)
            {
                index = 0;
            }

            // Assigning through value re-runs its option check and sends SetFormFieldValue. The
            // return reads value back, so it is the stored text. options is rebuilt on every
            // access in this method.
            this.value = options[index];
            return value;
        }

        /// <summary>
        /// Return this.value to none
        /// </summary>
        public void setToValueNone()
        {
            // Passes through the value setter, so the same check and owner update apply to
            // textNone.
            this.value = textNone;
        }

        public string defaultValue
        {
            get
            {
                return this.defaultValueInternal;
            }
            set
            {
                this.defaultValueInternal = value;
                if (this.PdfDocumentId != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormField(this.PdfDocumentId, this);
                }
            }
        }

        public wfltbg fieldFlags
        {
            get
            {
                return this.fieldFlagsInternal;
            }
            set
            {
                this.fieldFlagsInternal = value;
                if (this.PdfDocumentId != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormField(this.PdfDocumentId, this);
                }
            }
        }

        public string formFieldTypeName
        {
            get { return wfltgv.tjvwbb(62109); }
        }

        public string name
        {
            get
            {
                return this.nameInternal;
            }
            protected set
            {
                this.nameInternal = value;
            }
        }

        public int tabIndex
        {
            get
            {
                return this.tabIndexInternal;
            }
            set
            {
                this.tabIndexInternal = value;
                if (this.PdfDocumentId != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormField(this.PdfDocumentId, this);
                }
            }
        }

        public string alt
        {
            get
            {
                return this.altInternal;
            }
            set
            {
                this.altInternal = value;
                if (this.PdfDocumentId != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormField(this.PdfDocumentId, this);
                }
            }
        }

        public string AcroFieldType
        {
            get { return wfltgv.tjvwbb(62291); }
        }

        public bool readOnly
        {
            get
            {
                return this.fieldFlags.HasFlag((wfltbg)wfltgw.tjvwbe(1));
            }
            set
            {
                // Both branches assign through the fieldFlags setter, which notifies;
                // UpdateFormField is then called once more below, so a wired field sees two calls
                // per change.
                if (value)
                {
                    this.fieldFlags = this.fieldFlags | (wfltbg)wfltgw.tjvwbe(1);
                }
                else
                {
                    // Clearing ANDs the flags with the tjvwbe(18) mask; unlike wfltaw, no bits are
                    // forced back in afterwards.
                    this.fieldFlags = this.fieldFlags & (wfltbg)wfltgw.tjvwbe(18);
                }
                if (this.PdfDocumentId != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormField(this.PdfDocumentId, this);
                }
            }
        }

        public string mappingName
        {
            get
            {
                return this.mappingNameInternal;
            }
            set
            {
                this.mappingNameInternal = value;
                if (this.PdfDocumentId != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormField(this.PdfDocumentId, this);
                }
            }
        }

        public string value
        {
            get
            {
                return this.valueInternal;
            }
            set
            {
                // options is read once into opts, so the check and the error message use the same
                // list.
                List<string> opts = this.options;
                // A null value throws NullReferenceException here, before any check.
                string val = value.Trim().ToLower();
                // Besides the options, two fixed strings are accepted. Matching ignores case and
                // surrounding spaces, but the stored text is value as given: with options
                // ["Red","Blue"], " blue" is accepted and kept as " blue".
                if (!opts.Select(p => p.Trim().ToLower()).Contains(val) && val != wfltgv.tjvwbb(62298) && val != wfltgv.tjvwbb(62226))
                {
                    //this.value is not in our this.options list so cannot continue
                    throw new wflspa(wfltgv.tjvwbb(62229) + value + wfltgv.tjvwbb(62213) + opts.Aggregate((i, j) => i + wfltgv.tjvwbb(61814) + j) + wfltgv.tjvwbb(62428));
                }

                // Stored only after the check passes, so a rejected value leaves the old one in
                // place.
                this.valueInternal = value;

                if (this.PdfDocumentId != null && this.ownerPdfForm != null)
                {
                    // Value changes use SetFormFieldValue rather than UpdateFormField.
                    this.ownerPdfForm.SetFormFieldValue(this.PdfDocumentId, this, value);
                }
            }
        }

        public wfltbl ownerPdfForm
        {
            get
            {
                return this.ownerPdfFormField;
            }
            set
            {
                // Cascades the owner to every child through wfltbm; a child that does not
                // implement it throws InvalidCastException.
                this.ownerPdfFormField = value;
                foreach (wfltas formElement in this.formElements)
                {
                    ((wfltbm)formElement).ownerPdfForm = value;
                }
            }
        }

        public EvtaLiaware.IPdfDocumentId PdfDocumentId
        {
            get => this.PdfDocumentIdInternal;
            set
            {
                this.PdfDocumentIdInternal = value;
                foreach (var e in this.formElements)
                    e.PdfDocumentId = value;
            }
        }
        /// <summary>
        /// Plain number with no fallback; copied children whose own number is 0 report this value.
        /// </summary>
        public uint ObjNum
        {
            get => this.ObjNumInternal;
            set => this.ObjNumInternal = value;
        }

        /// <summary>
        /// Page number of the first form element, -1 if there is none
        /// </summary>
        public int ownerPageNumber
        {
            get
            {
                // -1 when there are no children; otherwise the first child's page.
                return formElements.Count == 0 ? -1 : ((wfltar)formElements.First()).ownerPageNumber;
            }
            set
            {
                if (formElements.Count != 0)
                    ((wfltar)formElements.First()).ownerPageNumber = value;
            }
        }

        public wfltbh formfieldType
        {
            get { return (wfltbh)wfltgw.tjvwbe(6); }
        }

        /// <summary>
        /// this.left in form
        /// </summary>
        public double left
        {
            get
            {
                // With no children, each edge reads wfltgw.tjvwbh(27) and writes are dropped.
                // Otherwise reads and writes go to the first child, whose setters send
                // UpdateFormFieldAnnotation once it is wired.
                return this.formElements.Count == 0 ? wfltgw.tjvwbh(27) : ((wfltar)this.formElements.First()).left;
            }
            set
            {
                if (this.formElements.Count != 0)
                    ((wfltar)this.formElements.First()).left = value;
            }
        }

        public double right
        {
            get
            {
                return this.formElements.Count == 0 ? wfltgw.tjvwbh(27) : ((wfltar)this.formElements.First()).right;
            }
            set
            {
                if (this.formElements.Count != 0)
                    ((wfltar)this.formElements.First()).right = value;
            }
        }

        public double bottom
        {
            get
            {
                return this.formElements.Count == 0 ? wfltgw.tjvwbh(27) : ((wfltar)this.formElements.First()).bottom;
            }
            set
            {
                if (this.formElements.Count != 0)
                    ((wfltar)this.formElements.First()).bottom = value;
            }
        }

        public double top
        {
            get
            {
                return this.formElements.Count == 0 ? wfltgw.tjvwbh(27) : ((wfltar)this.formElements.First()).top;
            }
            // Only the first child moves; the other children keep their rectangles.
            set
            {
                if (this.formElements.Count != 0)
                    ((wfltar)this.formElements.First()).top = value;
            }
        }
    }
}
