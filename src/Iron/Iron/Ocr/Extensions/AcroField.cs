using EvtaLiaware;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Top-level form field that owns one or more on-page annotations; position and page getters
    /// and setters act only on the first annotation in Fields.
    /// </summary>
    internal class AcroField : IFormObject, IAcroField, IPdfDocumentObject, IDocumentObject, IPositionedObject
    {
        #region Constructors

        /// <summary>
        /// Copy constructor. Annotations are copied one by one and re-parented to this field, so
        /// the copy and the source share no annotation objects.
        /// </summary>
        internal AcroField(IAcroField copyForm)
        {
            Fields = copyForm.Fields.Select(field => new AcroFieldAnnotation(field) { Parent = this }).Cast<IAcroFieldAnnotation>().ToList();
            // Options is appended to rather than assigned, so this list stays separate from the
            // source's list.
            Options.AddRange(copyForm.Options);

            // The backing field is written directly so no document update runs while the copy is
            // only partly built.
            _document = copyForm.Document;
            DefaultValue = copyForm.DefaultValue;
            Flags = copyForm.Flags;
            WidgetName = copyForm.WidgetName;
            ObjNum = copyForm.ObjNum;
            // Assigning PdfDocumentId goes through the setter, which also pushes the id down to
            // every copied annotation.
            PdfDocumentId = copyForm.PdfDocumentId;
            FieldName = copyForm.FieldName;
            // The backing field is written directly so copying the value never calls
            // SetFormFieldValue on the document.
            _value = copyForm.Value;
        }

        /// <summary>
        /// Builds a field read from a document. The same name v is used as both widget name and
        /// field name.
        /// </summary>
        internal AcroField(IPdfDocumentId pdfDocumentId, uint objNum, string v, string value, IEnumerable<string> options, IEnumerable<IAcroFieldAnnotation> fields)
        {
            PdfDocumentId = pdfDocumentId;
            ObjNum = objNum;
            DefaultValue = StringPool.GetString(38353);
            WidgetName = v;
            FieldName = v;
            Value = value;
            Flags = (FieldFlags)ConstantPool.GetInt32(41);
            Options.AddRange(options);
            // Fields is still empty here, so AddRange keeps the given annotations in order. The
            // next line then claims each one as a child and gives it this document id.
            Fields.AddRange(fields);
            Fields.ForEach(field => { field.Parent = this; field.PdfDocumentId = PdfDocumentId; });
        }

        /// <summary>
        /// Builds a new standalone field with a single annotation placed at the given page and box.
        /// No document or id is set, so no setter pushes changes anywhere yet.
        /// </summary>
        public AcroField(string channel, string value, uint pageIndex, double x, double y, double height, double width, IEnumerable<string> options)
        {
            DefaultValue = StringPool.GetString(38314);
            WidgetName = channel;
            FieldName = channel;
            Value = value;
            Flags = (FieldFlags)ConstantPool.GetInt32(41);
            // Parent is set before the annotation joins Fields, so X, Y and the others can be read
            // through this field at once.
            var field = new AcroFieldAnnotation { PageIndex = pageIndex, X = x, Y = y, Height = height, Width = width, Parent = this };
            Fields.Add(field);
            Options.AddRange(options);
        }


        #endregion

        /// <summary>
        /// The Fields.
        /// </summary>
        public List<IAcroFieldAnnotation> Fields { get => _fields; protected set => _fields = value; }

        /// <summary>
        /// Gets/Sets if the field is marked as Read Only.  (true if marked as ReadOnly)
        /// </summary>
        public bool IsReadOnly { get => Flags.HasFlag((FieldFlags)ConstantPool.GetInt32(43)); set { if (value) Flags = (FieldFlags)((int)Flags | ConstantPool.GetInt32(43)); else Flags = (FieldFlags)((int)Flags & ConstantPool.GetInt32(1112)); } }

        /// <summary>
        /// Gets/Sets if the field is marked as Required.  (true if marked as Required)
        /// </summary>
        public bool IsRequired { get => Flags.HasFlag((FieldFlags)ConstantPool.GetInt32(46)); set { if (value) Flags = (FieldFlags)((int)Flags | ConstantPool.GetInt32(46)); else Flags = (FieldFlags)((int)Flags & ConstantPool.GetInt32(1113)); } }

        /// <summary>
        /// The PDF Document that the field belongs to.
        /// </summary>
        public PdfFormDocument Document 
        { 
            // Setting Document also sets it on every annotation, so the annotations reach the same
            // document when they push their own updates.
            get => _document;
            set 
            {
                _document = value;
                foreach (var fld in Fields)
                    fld.Document = value;
            }
        }

        /// <summary>
        /// The Pdf Document's ID.
        /// </summary>
        public IPdfDocumentId PdfDocumentId 
        { 
            get => _pdfDocumentId;
            set 
            {
                // The id is pushed to every annotation because an annotation sends its updates
                // only when it has a non-null id.
                _pdfDocumentId = value;
                foreach (var fld in Fields)
                    fld.PdfDocumentId = value;
            }
        }

        /// <summary>
        /// The options for a Combo Box (The options a user can choose from)
        /// </summary>
        public List<string> Options { get => _options; set { _options = value; if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// The default value (V) of the field. Different from the "v" Property Comment of the field.
        /// </summary>
        public string DefaultValue { get => _defaultValue; set { _defaultValue = value; if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// Gets/Sets if the field is marked as not exported when properties are exported to the PDF.  (true if marked as NoExport)
        /// </summary>
        public bool IsNoExport { get => Flags.HasFlag((FieldFlags)ConstantPool.GetInt32(41)); set { if (value) Flags = (FieldFlags)((int)Flags | ConstantPool.GetInt32(41)); else Flags = (FieldFlags)((int)Flags & ConstantPool.GetInt32(1114)); } }

        /// <summary>
        /// Bit flags that control various character of a field.
        /// </summary>
        public FieldFlags Flags { get => _flags; set { _flags = value; if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// The developer/library that generated the field.
        /// </summary>
        public string Creator => StringPool.GetString(38394);

        /// <summary>
        /// The name of the field as defined in the PDF. Sets the value of the value within the PDF itself.
        /// </summary>
        public string FieldName { get => _fieldName; protected set => _fieldName = value; }

        /// <summary>
        /// The index of the top-level field.
        /// </summary>
        public int TopLevelIndex { get => _topLevelIndex; set { _topLevelIndex = value; if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// The width of the of an annotation.  Doesn't set the top-level field.
        /// </summary>
        public double Width { get => Fields.Count == 0 ? ConstantPool.GetDouble(37) : Fields.First().Width; set { if (Fields.Count != 0) Fields.First().Width = value; } }

        /// <summary>
        /// The widget value of the field.
        /// </summary>
        public string WidgetName { get => _widgetName; set { _widgetName = value; if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// The hash used. The hash used to generate the field.
        /// </summary>
        public string Hash => StringPool.GetString(38344);

        /// <summary>
        /// The ObjNum of the field.  This is the index within the PDF.
        /// </summary>
        public uint ObjNum { get => _objNum; set => _objNum = value; }

        /// <summary>
        /// The page index of the annotation.
        /// </summary>
        public uint PageIndex 
        { 
            // With no annotations the getter returns a pooled default, and the setter does
            // nothing.
            get 
            {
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
        /// Gets/Sets if the field is marked as Checked.  (true if marked as Checked)
        /// </summary>
        public bool IsChecked { get => Flags.HasFlag((FieldFlags)ConstantPool.GetInt32(1)); set { if (value) Flags = (FieldFlags)((int)Flags | ConstantPool.GetInt32(1)); else Flags = (FieldFlags)((int)Flags & ConstantPool.GetInt32(19)); if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// The description of the field.
        /// </summary>
        public string Description { get => _description; set { _description = value; if (PdfDocumentId != null && Document != null) Document.UpdateFormField(PdfDocumentId, this); } }

        /// <summary>
        /// The type of field (an enum).
        /// </summary>
        public FieldType FieldType => (FieldType)ConstantPool.GetInt32(8);

        /// <summary>
        /// The x-position of the top-level field. (Only used if the top-level has one annotation)
        /// </summary>
        public double X { get => Fields.Count == 0 ? ConstantPool.GetDouble(37) : Fields.First().X; set { if (Fields.Count != 0) Fields.First().X = value; } }

        /// <summary>
        /// The y-position of the top-level field. (Only used if the top-level has one annotation)
        /// </summary>
        public double Y { get => Fields.Count == 0 ? ConstantPool.GetDouble(37) : Fields.First().Y; set { if (Fields.Count != 0) Fields.First().Y = value; } }

        /// <summary>
        /// The height of the top-level field. (Only used if the top-level has one annotation)
        /// </summary>
        public double Height { get => Fields.Count == 0 ? ConstantPool.GetDouble(37) : Fields.First().Height; set { if (Fields.Count != 0) Fields.First().Height = value; } }

        /// <summary>
        /// The value (V) associated with the field.
        /// </summary>
        public string Value 
        {
            get => _value;
            set
            {
                // The value is stored before the document is told, so a document that reads the
                // field back during the call already sees the new value.
                _value = value;
                if (PdfDocumentId != null && Document != null)
                    Document.SetFormFieldValue(PdfDocumentId, this, value);
            }
        }

        /// <summary>
        /// Both lists start empty and not null, so AddRange and Count in the constructors and
        /// getters need no null check.
        /// </summary>
        private List<IAcroFieldAnnotation> _fields = new List<IAcroFieldAnnotation>();
        private List<string> _options = new List<string>();

        private PdfFormDocument _document;
        private IPdfDocumentId _pdfDocumentId;
        private string _defaultValue;
        private FieldFlags _flags;
        private string _fieldName;
        private int _topLevelIndex;
        private string _widgetName;
        private uint _objNum;
        private string _description;
        private string _value;
    }
}
