/*
 * Represents a form field whose visual placement lives in a list of child elements (wfltas), with
 * a name, alt text, default value, tab index, flags and export options of its own. Edits to alt,
 * defaultValue, tabIndex and fieldFlags call ownerPdfForm.UpdateFormField once both PdfDocumentId
 * and ownerPdfForm are set. The page number and rectangle are read from and written to the first
 * child, whose own setters send annotation updates. Setting ownerPdfForm or PdfDocumentId here
 * cascades to every child, so the children stay tied to the same owner and document. Three
 * constructors cover copying another field, parsing with supplied children, and creating a new
 * field with one rectangle.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Iron.Ocr.Extensions
{
    internal class wfltaw
        : wfltau
        , wfltaq
        , wfltbm
        , EvtaLiaware.IDocumentObject
        , wfltar
    {
        private List<wfltas> formElementsInternal = new List<wfltas>();
        private List<string> optionsInternal = new List<string>();
        /// <summary>
        /// Starts at the same bits that the fieldFlags getter always adds back in.
        /// </summary>
        private wfltbg fieldFlagsInternal = (wfltbg)wfltgw.tjvwbe(41);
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
            get => this.optionsInternal;
            protected set => this.optionsInternal = value;
        }

       

      
        /// <summary>
        /// Copies another field, rebuilding each child as a new wfltap whose ParentForm is this
        /// field. formElements is assigned first so that the ownerPdfForm and PdfDocumentId setters
        /// below cascade onto the new children. PdfDocumentId is set late, so the defaultValue and
        /// alt setters run before it and send no UpdateFormField; the owner only hears about later
        /// edits.
        /// </summary>
        internal wfltaw(wfltaq vertexObj) : base()
        {
            // The object initializer runs after the copy constructor, replacing the ParentForm
            // copied from the source element with this field.
            this.formElements = vertexObj.formElements.Select(s => new wfltap(s) { ParentForm = this }).Cast<wfltas>().ToList();
            this.ownerPdfForm = ((wfltbm)vertexObj).ownerPdfForm;
            this.defaultValue = vertexObj.defaultValue;
            this.fieldFlagsInternal = vertexObj.fieldFlags;
            this.alt = vertexObj.alt;
            this.tabIndexInternal = vertexObj.tabIndex;
            this.ObjNum = vertexObj.ObjNum;
            this.PdfDocumentId = vertexObj.PdfDocumentId;
            this.name = vertexObj.name;
            this.valueInternal = vertexObj.value;
        }

        /// <summary>
        /// Internal consturctor
        /// </summary>
        internal wfltaw(EvtaLiaware.IPdfDocumentId pdfDocumentId, uint ObjNum, string name, string value, IEnumerable<wfltas> formElements)
        {
            // The children are supplied by the caller and are adopted, not copied, and each gets
            // this field as its ParentForm. At this point the PdfDocumentId setter loops over an
            // empty list, so the ForEach below sets the id on each child directly. ownerPdfForm is
            // still null here, so none of these setters notify.
            this.formElements = new List<wfltas>();
            this.options = new List<string>();
            this.fieldFlagsInternal = (wfltbg)wfltgw.tjvwbe(41);
            EvtaLiaware.IPdfDocumentId l_PdfDocumentId = pdfDocumentId;
            this.PdfDocumentId = l_PdfDocumentId;
            this.ObjNum = ObjNum;
            // alt and name both take the passed name, while the default value is a fixed wfltgv
            // string rather than an argument.
            this.defaultValue = wfltgv.tjvwbb(62031);
            this.alt = name;
            this.name = name;
            this.valueInternal = value;
            this.formElements.AddRange(formElements);
            this.formElements.ForEach(f => { f.ParentForm = this; f.PdfDocumentId = l_PdfDocumentId; });
        }

        /// <summary>
        /// Creates a field from scratch with one child that holds the page and rectangle. No owner
        /// or document id is set, so nothing is notified until the field is wired up later.
        /// </summary>
        public wfltaw(string xmlTag, int ownerPageNumber, double left, double top, double right, double bottom)
        {
            this.defaultValue = wfltgv.tjvwbb(61987);
            this.alt = xmlTag;
            this.name = xmlTag;
            // The child is configured through its object initializer before ParentForm is set, so
            // each of its notifying setters finds the links missing and does nothing.
            var img = new wfltap()
            {
                ownerPageNumber = ownerPageNumber
                ,
                left =left
                ,
                right = right
                ,
                top = top
                ,
                bottom = bottom
                ,
                displayText = wfltgv.tjvwbb(61955)
                ,
                qualification = (wfltbf)wfltgw.tjvwbe(7)
            };
            img.ParentForm = this;
            this.formElements.Add(img);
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
                // The tjvwbe(41) bits are ORed into every read, so assigning fieldFlags without
                // them never removes them from what callers see.
                return this.fieldFlagsInternal | (wfltbg)wfltgw.tjvwbe(41);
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
            get { return wfltgv.tjvwbb(62016); }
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
            get { return wfltgv.tjvwbb(62020); }
        }

        public bool readOnly
        {
            get
            {
                // readOnly reads and writes the tjvwbe(1) bit through fieldFlags, so both branches
                // of the setter also trigger the fieldFlags setter's UpdateFormField.
                return this.fieldFlags.HasFlag((wfltbg)wfltgw.tjvwbe(1));
            }
            set
            {
                if (value)
                {
                    this.fieldFlags = this.fieldFlags | (wfltbg)wfltgw.tjvwbe(1);
                    return;
                }
                // Clearing ANDs the current flags with the tjvwbe(18) mask; because the getter ORs
                // the tjvwbe(41) bits back in, those bits survive any mask.
                this.fieldFlags = this.fieldFlags & (wfltbg)wfltgw.tjvwbe(18);
            }
        }

        /// <summary>
        /// Unlike the other editable properties, mappingName does not notify the owner.
        /// </summary>
        public string mappingName
        {
            get
            {
                return this.mappingNameInternal;
            }
            set
            {
                this.mappingNameInternal = value;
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
            }
        }

       
        public wfltbl ownerPdfForm
        {
            get
            {
                return this.ownerPdfFormField;
            }
            // Each child is cast to wfltbm to receive the same owner, and a child that does not
            // implement it throws InvalidCastException. Assigning null detaches every child as
            // well.
            set
            {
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
            // Cascades the id to every child so that their annotation setters see it too.
            set
            {
                this.PdfDocumentIdInternal = value;
                foreach (var e in this.formElements)
                    e.PdfDocumentId = value;
            }
        }
        /// <summary>
        /// No fallback here, unlike the child's ObjNum; children whose own number is 0 report this
        /// value.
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
                // -1 signals an empty formElements list. Only the first child counts, so a field
                // whose other children lie on other pages still reports the first child's page.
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
            get { return (wfltbh)wfltgw.tjvwbe(8); }
        }

        /// <summary>
        /// this.left in form
        /// </summary>
        public double left
        {
            get
            {
                // With no children, each edge reads the fixed value wfltgw.tjvwbh(27) and its
                // setter is ignored, so on an empty field a written edge does not read back.
                return this.formElements.Count == 0 ? wfltgw.tjvwbh(27) : ((wfltar)this.formElements.First()).left;
            }
            // The write goes to the first child's setter, which calls UpdateFormFieldAnnotation if
            // that child is fully wired; the other children keep their rectangles.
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
            set
            {
                if (this.formElements.Count != 0)
                    ((wfltar)this.formElements.First()).top = value;
            }
        }

    }
}
