/*
 * Holds one widget annotation of a form field: its page, position, size, text, action script,
 * flags and widget name, plus links to its owning field, document and document ID. Setters of the
 * visible properties store the new value. Then, only when PdfDocumentId, Parent and Document are
 * all set, they pass the annotation and its parent to Document.UpdateFormFieldAnnotation. Parent,
 * Document, PdfDocumentId, ObjNum and Options only store their value. AcroField and AcroForm build
 * these annotations, set Parent to themselves and cascade Document and PdfDocumentId to each
 * annotation, which lets later setter calls reach the document.
 */
using EvtaLiaware;
using System.Collections.Generic;

namespace Iron.Ocr.Extensions
{
    internal class AcroFieldAnnotation : IAcroFieldAnnotation, IPositionedObject, IPdfDocumentObject, IDocumentObject
    {
        /// <summary>
        /// Leaves Parent, Document and PdfDocumentId null, so property sets in an object
        /// initializer only store values. AcroField and AcroForm rely on this, since they assign
        /// Parent after the geometry.
        /// </summary>
        public AcroFieldAnnotation() { }
        internal AcroFieldAnnotation(IAcroFieldAnnotation copyField)
        {            
            // Writes backing fields directly for flags, text, widget name, page, geometry and
            // action script, so building the copy never triggers a document update.
            _flags = copyField.Flags;
            _text = copyField.Text;
            // Stores whatever list reference copyField.Options returns rather than building a new
            // list.
            Options = copyField.Options;
            Document = copyField.Document;
            // AcroField and AcroForm replace this with the new owning field through the object
            // initializer that follows this constructor.
            Parent = copyField.Parent;
            // If copyField falls back to its parent's number, that number is stored here as this
            // annotation's own.
            ObjNum = copyField.ObjNum;
            _widgetName = copyField.WidgetName;
            PdfDocumentId = copyField.PdfDocumentId;
            _pageIndex = copyField.PageIndex;
            _x = copyField.X;
            _y = copyField.Y;
            _height = copyField.Height;
            _width = copyField.Width;
            _actionScript = copyField.ActionScript;
        }

        // Annotation text
        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                // The update call needs all three values. Setting Parent, Document or
                // PdfDocumentId later does not push values that were stored before they were set.
                if (PdfDocumentId != null && Parent != null && Document != null)
                    Document.UpdateFormFieldAnnotation(PdfDocumentId, Parent, this);
            }
        }

        public string ActionScript
        {
            get => _actionScript;
            set
            {
                _actionScript = value;
                if (PdfDocumentId != null && Parent != null && Document != null)
                    Document.UpdateFormFieldAnnotation(PdfDocumentId, Parent, this);
            }
        }

        public AnnotationFlags Flags
        {
            get => _flags;
            set
            {
                _flags = value;
                if (PdfDocumentId != null && Parent != null && Document != null)
                    Document.UpdateFormFieldAnnotation(PdfDocumentId, Parent, this);
            }
        }

        /// <summary>
        /// Parent field.
        /// </summary>
        public IAcroField Parent { get => _parent; set => _parent = value; }
        
        /// <summary>
        /// Options if applicable, for a ComboBox for example.
        /// </summary>
        public List<string> Options { get => _options; protected set => _options = value; }

        /// <summary>
        /// PDF Document that the field belongs to.
        /// </summary>
        public PdfFormDocument Document { get => _document; set => _document = value; }


        /// <summary>
        /// The width of the AcroFieldAnnotation.
        /// </summary>
        public double Width
        {
            get => _width; 
            set 
            {
                _width = value;
                if (PdfDocumentId != null && Parent != null && Document != null)
                    Document.UpdateFormFieldAnnotation(PdfDocumentId, Parent, this);
            }
        }

        /// <summary>
        /// The ObjNum of the AcroFieldAnnotation
        /// </summary>
        public uint ObjNum 
        {
            // Returns the parent's ObjNum when the stored number is below a threshold read from
            // ConstantPool and a parent is set. With no parent, the stored number is returned as
            // is.
            get => _objNum < (uint)ConstantPool.GetInt32(1) && Parent != null ? Parent.ObjNum : _objNum;
            set => _objNum = value; 
        }

        /// <summary>
        /// The widget value of the AcroFieldAnnotation.  Not the widget associated with the top-level field.
        /// </summary>
        public string WidgetName
        {
            get => _widgetName; 
            set 
            { 
                _widgetName = value;
                if (PdfDocumentId != null && Parent != null && Document != null)
                    Document.UpdateFormFieldAnnotation(PdfDocumentId, Parent, this);
            }
        }

        /// <summary>
        /// The page index that the annotation is located on.
        /// </summary>
        public uint PageIndex 
        { 
            get => _pageIndex;
            set
            {
                _pageIndex = value;
                if (PdfDocumentId != null && Parent != null && Document != null)
                    Document.UpdateFormFieldAnnotation(PdfDocumentId, Parent, this);
            }
        }
        
        /// <summary>
        /// The document ID of the PDF that the annotation appears on.
        /// </summary>
        public IPdfDocumentId PdfDocumentId 
        { 
            get => _pdfDocumentId;
            // Pushes no update. AcroField and AcroForm assign this to every annotation whenever
            // their own PdfDocumentId is set.
            set => _pdfDocumentId = value;
        }

        /// <summary>
        /// The x position of the of an AcroFieldAnnotation.
        /// </summary>
        public double X 
        { 
            get => _x; 
            set 
            { 
                _x = value;
                if (PdfDocumentId != null && Parent != null && Document != null)
                    Document.UpdateFormFieldAnnotation(PdfDocumentId, Parent, this);
            }
        }

        /// <summary>
        /// The y position of the of an AcroFieldAnnotation.
        /// </summary>
        public double Y 
        { 
            get => _y; 
            set 
            { 
                _y = value;
                if (PdfDocumentId != null && Parent != null && Document != null)
                    Document.UpdateFormFieldAnnotation(PdfDocumentId, Parent, this);
            }
        }
        
        /// <summary>
        /// The height of the of an AcroFieldAnnotation.
        /// </summary>
        public double Height 
        { 
            get => _height; 
            set 
            { 
                _height = value;
                if (PdfDocumentId != null && Parent != null && Document != null)
                    Document.UpdateFormFieldAnnotation(PdfDocumentId, Parent, this);
            }
        }

        private string _text;
        private string _actionScript;
        private IAcroField _parent;
        private PdfFormDocument _document;
        private double _width;
        private uint _objNum;
        private string _widgetName;
        private uint _pageIndex;
        private IPdfDocumentId _pdfDocumentId;
        private double _x;
        private double _y;
        private double _height;

        /// <summary>
        /// Starts from a ConstantPool value rather than zero. AcroForm's simple constructor also
        /// sets this same value explicitly.
        /// </summary>
        private AnnotationFlags _flags = (AnnotationFlags)ConstantPool.GetInt32(8);
        /// <summary>
        /// Starts as an empty list, so a default-constructed annotation never returns null Options.
        /// The copy constructor replaces it with the source's list.
        /// </summary>
        private List<string> _options = new List<string>();
    }
}
