using EvtaLiaware;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Image button form with its own defaults. The Flags getter always ORs in a fixed pooled bit,
    /// and Value is read-only in effect because its setter does nothing.
    /// </summary>
    internal class AcroForm : IFormObject, IAcroField, IPdfDocumentObject, IDocumentObject, IPositionedObject
    {
        #region Constructors

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="copyForm"></param>
        internal AcroForm(IAcroField copyForm)
        {
            // Annotations are deep-copied and re-parented to this form. They are assigned before
            // Document and PdfDocumentId so that those setters reach the copies.
            Fields = copyForm.Fields.Select(field => new AcroFieldAnnotation(field) { Parent = this }).Cast<IAcroFieldAnnotation>().ToList();            
            // Unlike AcroField's copy, this goes through setters, so each assignment below may
            // push an update once both id and document are set. Options is not copied.
            Document = copyForm.Document;
            DefaultValue = copyForm.DefaultValue;
            Flags = copyForm.Flags;
            WidgetName = copyForm.WidgetName;
            TopLevelIndex = copyForm.TopLevelIndex;
            ObjNum = copyForm.ObjNum;
            PdfDocumentId = copyForm.PdfDocumentId;
            FieldName = copyForm.FieldName;
            _value = copyForm.Value;
        }

        /// <summary>
        /// Builds a form read from a document, with the name v used for both widget and field name.
        /// Nothing is assigned to Flags, so it keeps the field default set at its declaration.
        /// </summary>
        internal AcroForm(IPdfDocumentId pdfDocumentId, uint objNum, string v, string value, IEnumerable<IAcroFieldAnnotation> fields)
        {
            PdfDocumentId = pdfDocumentId;
            ObjNum = objNum;

            DefaultValue = StringPool.GetString(38334);
            
            WidgetName = v;
            FieldName = v;
            // Written to the backing field because the Value setter drops every write.
            _value = value;
            Fields.AddRange(fields);
            Fields.ForEach(field => { field.Parent = this; field.PdfDocumentId = PdfDocumentId; });
        }

        private const string ImportIconScript = "event.target.buttonImportIcon();";
        /// <summary>
        /// Simple Constructor.
        /// </summary>
        /// <param name="v"></param>
        public AcroForm(string v, uint pageIndex, double x, double y, double height, double width)
        {
            DefaultValue = StringPool.GetString(38290);

            WidgetName = v;
            FieldName = v;
            // The only annotation gets a pooled action script and flags so the button can act when
            // clicked. No document is set yet, so these assignments push nothing.
            var field = new AcroFieldAnnotation { PageIndex = pageIndex, X = x, Y = y, Height = height, Width = width, ActionScript = StringPool.GetString(38246), Flags = (AnnotationFlags)ConstantPool.GetInt32(8) };
            field.Parent = this;
            Fields.Add(field);
        }

        #endregion

        /// <summary>
        /// The Fields.
        /// </summary>
        public List<IAcroFieldAnnotation> Fields { get => _fields; protected set => _fields = value; }

        /// <summary>
        /// The options for a Combo Box (options a user can choose, not really applicable here)
        /// </summary>
        public List<string> Options { get => _options; protected set => _options = value; }

        /// <summary>
        /// The actual default value (V) of the PDF of the Form (not annotation).
        /// </summary>
        public string DefaultValue { get => _defaultValue; set { _defaultValue = value; if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// Bit flags that control certain aspects of a field.
        /// </summary>
        public FieldFlags Flags { get => (FieldFlags)((int)_flags | ConstantPool.GetInt32(42)); set { _flags = value; if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// The developer/library that generated the field.
        /// </summary>
        public string Creator => StringPool.GetString(38349);

        /// <summary>
        /// Alternative name/Description of the entire form. Not the top-level field like InvoiceDate for a form.
        /// </summary>
        public string FieldName { get => _fieldName; protected set => _fieldName = value; }

        /// <summary>
        /// The top level field index of the form.
        /// </summary>
        public int TopLevelIndex { get => _topLevelIndex; set { _topLevelIndex = value; if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// The widget value of the annotation for the FORM.  Not the widgets associated with the top-level fields.
        /// </summary>
        public string WidgetName { get => _widgetName; set { _widgetName = value; if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// The hash used. The hash used for the form.
        /// </summary>
        public string Hash => StringPool.GetString(38309);

        /// <summary>
        /// Gets/Sets if the field is marked as Checked.  (true if marked as Checked)
        /// </summary>
        public bool IsChecked { get => Flags.HasFlag((FieldFlags)ConstantPool.GetInt32(1)); set { if (value) Flags = (FieldFlags)((int)Flags | ConstantPool.GetInt32(1)); else Flags = (FieldFlags)((int)Flags & ConstantPool.GetInt32(19)); } }

        /// <summary>
        /// The description of the form.
        /// </summary>
        public string Description { get => _description; set => _description = value; }

        /// <summary>
        /// The actual value of the form. Instruction images are not part of the 'value'. Not applicable for this form.
        /// </summary>
        public string Value { get => _value; set { } }

        /// <summary>
        /// The PDF Document that the form belongs to.
        /// </summary>
        public PdfFormDocument Document { get => _document; set { _document = value; foreach (var fld in Fields) fld.Document = value; } }

        /// <summary>
        /// The Pdf Document's ID.
        /// </summary>
        public IPdfDocumentId PdfDocumentId { get => _pdfDocumentId; set { _pdfDocumentId = value; foreach (var fld in Fields) fld.PdfDocumentId = value; } }

        /// <summary>
        /// The ObjNum of the Form.
        /// </summary>
        public uint ObjNum { get => _objNum; set => _objNum = value; }

        /// <summary>
        /// The page index of the annotation.
        /// </summary>
        public uint PageIndex 
        { 
            get 
            {
                // With no annotations, PageIndex reads as a pooled default and ignores writes.
                if (Fields.Count == 0)
                    return (uint)ConstantPool.GetInt32(0);
                return Fields.First().PageIndex;
            } 
            set 
            {
                if (Fields.Count != 0)
                    Fields.First().PageIndex = value;
            } 
        }

        /// <summary>
        /// The type of this object.
        /// </summary>
        public FieldType FieldType => (FieldType)ConstantPool.GetInt32(9);

        /// <summary>
        /// The x-position of the top-level form.
        /// </summary>
        public double X { get => Fields.Count == 0 ? ConstantPool.GetDouble(37) : Fields.First().X; set { if (Fields.Count != 0) Fields.First().X = value; } }

        /// <summary>
        /// The y-position of the top-level form.
        /// </summary>
        public double Y { get => Fields.Count == 0 ? ConstantPool.GetDouble(37) : Fields.First().Y; set { if (Fields.Count != 0) Fields.First().Y = value; } }

        /// <summary>
        /// The height of the top-level form.
        /// </summary>
        public double Height { get => Fields.Count == 0 ? ConstantPool.GetDouble(37) : Fields.First().Height; set { if (Fields.Count != 0) Fields.First().Height = value; } }

        /// <summary>
        /// The width of the top-level form.
        /// </summary>
        public double Width { get => Fields.Count == 0 ? ConstantPool.GetDouble(37) : Fields.First().Width; set { if (Fields.Count != 0) Fields.First().Width = value; } }

        private List<IAcroFieldAnnotation> _fields = new List<IAcroFieldAnnotation>();
        private List<string> _options = new List<string>();

        private string _defaultValue;
        /// <summary>
        /// The pooled bit set here matches the one the Flags getter forces on.
        /// </summary>
        private FieldFlags _flags = (FieldFlags)ConstantPool.GetInt32(42);
        private string _fieldName;
        private int _topLevelIndex;
        private string _widgetName;
        private string _description;
        private string _value;
        private PdfFormDocument _document;
        private IPdfDocumentId _pdfDocumentId;
        private uint _objNum;
    }
}
