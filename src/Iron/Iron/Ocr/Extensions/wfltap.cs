/*
 * Holds one placed element of a form field: its page number, rectangle edges, display text,
 * description, tooltip, qualification and option list, plus links to a parent field (wfltaq), an
 * owning wfltbl and a document id. Setters of the visible properties store the new value and then,
 * once PdfDocumentId, ParentForm and ownerPdfForm are all non-null, call
 * ownerPdfForm.UpdateFormFieldAnnotation so the owner can rewrite this element. Setting the links
 * themselves (ParentForm, ownerPdfForm, PdfDocumentId, ObjNum) notifies nothing, so an element can
 * be built and wired up first, and only later edits are pushed. ObjNum falls back to the parent's
 * number while the element has none of its own.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Iron.Ocr.Extensions
{
    internal class wfltap
         : wfltas
        , wfltar
        , wfltbm
        , EvtaLiaware.IDocumentObject
    {
        private string descriptionInternal;
        private string displayTextInternal;
        /// <summary>
        /// Default qualification until a setter or the copy constructor overwrites it; because it
        /// is assigned to the field, it never triggers an annotation update.
        /// </summary>
        private wfltbf qualificationInternal = (wfltbf)wfltgw.tjvwbe(7);
        private wfltaq parentFormInternal;
        /// <summary>
        /// Starts as an empty list so OptionsInternal is non-null on a freshly built element; the
        /// copy constructor replaces it with the source's list.
        /// </summary>
        private List<string> optionsInternal = new List<string>();
        private wfltbl ownerPdfFormField;
        private double bottomInternal;
        /// <summary>
        /// Zero means the element has no number of its own; the ObjNum getter then falls back to
        /// the parent.
        /// </summary>
        private uint ObjNumInternal;
        private string tooltipInternal;
        private int ownerPageNumberInternal;
        private EvtaLiaware.IPdfDocumentId PdfDocumentIdInternal;
        private double leftInternal;
        private double topInternal;
        private double rightInternal;

        public wfltap() : base()
        {

        }

        /// <summary>
        /// Copies every shared property from another element. Plain values go straight into the
        /// backing fields, and the link properties have no notifying setters, so building a copy
        /// never calls UpdateFormFieldAnnotation, even when the source is fully wired.
        /// </summary>
        internal wfltap(wfltas copyfrom)
        {
            //copy all
            this.qualificationInternal = copyfrom.qualification;
            this.descriptionInternal = copyfrom.description;
            // The list reference returned by the source is stored as is, not copied into a new
            // list.
            this.OptionsInternal = copyfrom.OptionsInternal;
            // The casts to wfltbm and wfltar reach ownerPdfForm and the geometry through those
            // interfaces; a source that does not implement them throws InvalidCastException.
            this.ownerPdfForm = ((wfltbm)copyfrom).ownerPdfForm;
            this.ParentForm = copyfrom.ParentForm;
            // For a wfltap source with no number, this reads its parent's number through the
            // fallback, and the copy then keeps that number as its own.
            this.ObjNum = copyfrom.ObjNum;
            this.tooltipInternal = copyfrom.tooltip;
            this.PdfDocumentId = copyfrom.PdfDocumentId;

            this.ownerPageNumberInternal = ((wfltar)copyfrom).ownerPageNumber;
            this.leftInternal = ((wfltar)copyfrom).left;
            this.topInternal = ((wfltar)copyfrom).top;
            this.rightInternal = ((wfltar)copyfrom).right;
            this.bottomInternal = ((wfltar)copyfrom).bottom;
            this.displayTextInternal = copyfrom.displayText;
        }

        /// <summary>
        /// Setter follows the file's pattern of assigning the field first and then notifying, so
        /// UpdateFormFieldAnnotation reads the new value.
        /// </summary>
        public string description
        {
            get { return this.descriptionInternal; }
            set
            {
                this.descriptionInternal = value;
                if (this.PdfDocumentId != null && this.ParentForm != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormFieldAnnotation(this.PdfDocumentId, this.ParentForm, this);
                }

            }
        }


        public string tooltip
        {
            get => tooltipInternal;
            set
            {
                tooltipInternal = value;
                if (this.PdfDocumentId != null && this.ParentForm != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormFieldAnnotation(this.PdfDocumentId, this.ParentForm, this);
                }
            }
        }


       
        public wfltbf qualification
        {
            get
            {
                return this.qualificationInternal;
            }
            set
            {
                this.qualificationInternal = value;
                if (this.PdfDocumentId != null && this.ParentForm != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormFieldAnnotation(this.PdfDocumentId, this.ParentForm, this);
                }
            }
        }

             
        /// <summary>
        /// Plain setter: attaching a parent pushes no update, but it is one of the three links the
        /// notifying setters require.
        /// </summary>
        public wfltaq ParentForm
        {
            get
            {
                return this.parentFormInternal;
            }
            set
            {
                this.parentFormInternal = value;
            }
        }

        /// <summary>
        /// Returns the live backing list, so callers can add options in place; the protected setter
        /// lets only this class and subclasses swap the list.
        /// </summary>
        public List<string> OptionsInternal
        {
            get
            {
                return this.optionsInternal;
            }
            protected set
            {
                this.optionsInternal = value;
            }
        }
              
        /// <summary>
        /// Plain setter with no notification; wfltaw and wfltax assign it on each of their elements
        /// when their own ownerPdfForm property is set.
        /// </summary>
        public wfltbl ownerPdfForm
        {
            get
            {
                return this.ownerPdfFormField;
            }
            set
            {
                this.ownerPdfFormField = value;
            }
        }

        /// <summary>
        /// Example: an element with ObjNumInternal 0 under a parent whose ObjNum is 12 reports 12;
        /// once 30 is assigned it reports 30, and assigning 0 restores the fallback. With no parent
        /// it reports 0.
        /// </summary>
        public uint ObjNum
        {
            get
            {
                if (this.ObjNumInternal < 1 && this.ParentForm != null)
                {
                    return this.ParentForm.ObjNum;
                }

                return this.ObjNumInternal;
            }
            set
            {
                this.ObjNumInternal = value;
            }
        }
             
        /// <summary>
        /// Plain setter; the containing field's PdfDocumentId setter pushes its id here.
        /// </summary>
        public EvtaLiaware.IPdfDocumentId PdfDocumentId
        {
            get
            {
                return this.PdfDocumentIdInternal;
            }
            set
            {
                this.PdfDocumentIdInternal = value;
            }
        }

        /// <summary>
        /// Stored as given with no range check; the containing field reports the first element's
        /// page as its own.
        /// </summary>
        public int ownerPageNumber
        {
            get
            {
                return this.ownerPageNumberInternal;
            }
            set
            {
                this.ownerPageNumberInternal = value;
                if (this.PdfDocumentId != null && this.ParentForm != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormFieldAnnotation(this.PdfDocumentId, this.ParentForm, this);
                }
            }
        }

        /// <summary>
        /// this.left in form
        /// </summary>
        public double left
        {
            get
            {
                return this.leftInternal;
            }
            // Each edge is updated on its own, so changing the whole rectangle through these
            // setters sends one UpdateFormFieldAnnotation per edge once the element is wired.
            set
            {
                this.leftInternal = value;
                if (this.PdfDocumentId != null && this.ParentForm != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormFieldAnnotation(this.PdfDocumentId, this.ParentForm, this);
                }
            }
        }

        public double right
        {
            get
            {
                return this.rightInternal;
            }
            set
            {
                this.rightInternal = value;
                if (this.PdfDocumentId != null && this.ParentForm != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormFieldAnnotation(this.PdfDocumentId, this.ParentForm, this);
                }
            }
        }

        public double bottom
        {
            get
            {
                return this.bottomInternal;
            }
            set
            {
                this.bottomInternal = value;
                if (this.PdfDocumentId != null && this.ParentForm != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormFieldAnnotation(this.PdfDocumentId, this.ParentForm, this);
                }
            }
        }

        public double top
        {
            get
            {
                return this.topInternal;
            }
            set
            {
                this.topInternal = value;
                if (this.PdfDocumentId != null && this.ParentForm != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormFieldAnnotation(this.PdfDocumentId, this.ParentForm, this);
                }
            }
        }

        /// <summary>
        /// The optional Text to show as the field value
        /// </summary>
        public string displayText
        {
            get
            {
                return this.displayTextInternal;
            }
            // Null is accepted and still notifies the owner.
            set
            {
                this.displayTextInternal = value;
                if (this.PdfDocumentId != null && this.ParentForm != null && this.ownerPdfForm != null)
                {
                    this.ownerPdfForm.UpdateFormFieldAnnotation(this.PdfDocumentId, this.ParentForm, this);
                }
            }
        }
    }
}
