using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Keeps a form field, its widgets and an optional document cache in step. Value, Name, Flags
    /// and NumberOfKids report through UpdateFormField, and DefaultValue through SetFormFieldValue,
    /// but only once both DocumentId and DocumentCache are set.
    /// </summary>
    internal class FormField : IFormFieldCache, IFormField, IDocumentCacheHolder, EvtaLiaware.IDocumentObject, IFormFieldInternal
    {
        List<IFormFieldWidget> _Widgets = new List<IFormFieldWidget>();
        List<string> _alternateNames = new List<string>();
        /// <summary>
        /// Widgets are wrapped and re-parented before DocumentCache and DocumentId are assigned,
        /// because those setters pass the values down to whatever widgets exist at that moment.
        /// Reversing the order would leave the new widgets without cache or id. The other values go
        /// into backing fields directly, so building the field reports nothing to the cache.
        /// </summary>
        internal FormField(IFormField formFieldCache) : base()
        {
            // Copy the IFormFieldWidgets from the cache.
            _Widgets = formFieldCache.Widgets.Select(m => new FormFieldWidget(m) { ParentFormField = this }).Cast<IFormFieldWidget>().ToList();
            DocumentCache = formFieldCache.DocumentCache;
            _Value = formFieldCache.Value;
            _Flags = formFieldCache.Flags;
            _Name = formFieldCache.Name;
            _NumberOfKids = formFieldCache.NumberOfKids;
            ObjNum = formFieldCache.ObjNum;
            DocumentId = formFieldCache.DocumentId;
            _AlternateName = formFieldCache.AlternateName;
            _DefaultValue = formFieldCache.DefaultValue;
        }

        /// <summary>
        /// The widget objects passed in are used as they are, not wrapped, and each one is
        /// re-parented and given documentId. DocumentCache is left unset, so later property changes
        /// report nothing until a cache is assigned.
        /// </summary>
        internal FormField(EvtaLiaware.IDocumentId documentId,
            uint objNum, string name, string alternateName, IEnumerable<IFormFieldWidget> widgets) : base()
        {
            DocumentId = documentId;
            this.ObjNum = objNum;
            this._Value = "";
            this._Name = name;
            _AlternateName = alternateName;
            _DefaultValue = null;
            _Widgets.AddRange(widgets);
            _Widgets.ForEach(m =>
            {
                m.ParentFormField = this;
                m.DocumentId = documentId;
            });
        }
        /// <summary>
        /// For create new WidgetAnnotationDictionary.
        /// </summary>
        public FormField(string name, string defaultValue, uint pageIndex, double x, double y, double width, double height) : base()
        {
            this._Value = "";
            this._Name = name;
            _AlternateName = name;
            _DefaultValue = defaultValue;
            // This widget gets no DocumentId or DocumentCache, so the new field reports no changes
            // until both are assigned through the field.
            FormFieldWidget fieldWidget = new FormFieldWidget
            {
                PageIndex = pageIndex,
                Width = width,
                X = x,
                Y = y,
                Height = height
            };
            fieldWidget.ParentFormField = this;
            _Widgets.Add(fieldWidget);
        }
        /// <summary>
        ///The full name of the form field, using a hierarchical structure with a . between levels.
        /// </summary>
        string _Name;
        /// <summary>
        /// An alternate name of the form field.
        /// </summary>
        string _AlternateName;
        /// <summary>
        /// Default value to use when resetting this field to its default state, or null if no such value is present.
        /// </summary>
        string _DefaultValue;
        /// <summary>
        /// The value of this form field.This is normally a string, but some kinds of form fields can have other value types.
        /// </summary>
        string _Value;
        /// <summary>
        /// Field flags specifying various characteristics of the field(see Table 221).
        /// </summary>
        FormField_Flags _Flags;
        /// <summary>
        /// The number of child fields.
        /// </summary>
        int _NumberOfKids;
        /// <summary>
        /// A text string field intended to be exported in place of the T field.
        /// </summary>
        string _MappingName;
        IDocumentCache _DocumentCache;
        EvtaLiaware.IDocumentId _DocumentId;
        /// <summary>
        /// The widget annotations of this form field.
        /// </summary>
        public List<IFormFieldWidget> Widgets
        {
            // Assigning a new list neither re-parents its widgets nor passes DocumentCache or
            // DocumentId down to them.
            get => _Widgets; protected set => _Widgets = value;
        }
        /// <summary>
        /// Alternate names of this form field.
        /// </summary>
        public List<string> AlternateNames
        {
            get => _alternateNames; protected set => _alternateNames = value;
        }
        /// <summary>
        /// An alternate name of the form field.
        /// </summary>
        public string AlternateName
        {
            get => _AlternateName; protected set => _AlternateName = value;
        }
        /// <summary>
        /// Field flags specifying various characteristics of the field(see Table 221).
        /// </summary>
        public FormField_Flags Flags
        {
            // Each assignment triggers one cache update, even when the value is unchanged.
            get => _Flags; set { _Flags = value; if (DocumentId != null && DocumentCache != null) { DocumentCache.UpdateFormField(DocumentId, this); } }
        }
        public string FieldType => string.Empty;
        /// <summary>
        /// Default value to use when resetting this field to its default state, or null if no such value is present.
        /// </summary>
        public string DefaultValue
        {
            get => _DefaultValue;
            set
            {
                _DefaultValue = value;
                // The default value is pushed through SetFormFieldValue rather than
                // UpdateFormField, and it is passed explicitly.
                if (DocumentId != null && DocumentCache != null)
                {
                    DocumentCache.SetFormFieldValue(DocumentId, this, value);
                }
            }
        }
        /// <summary>
        /// The number of child fields.
        /// </summary>
        public int NumberOfKids
        {
            get => _NumberOfKids; set { _NumberOfKids = value; if (DocumentId != null && DocumentCache != null) { DocumentCache.UpdateFormField(DocumentId, this); } }
        }
        /// <summary>
        ///The full name of the form field, using a hierarchical structure with a . between levels.
        /// </summary>
        public string Name { get => _Name; set { _Name = value; if (DocumentId != null && DocumentCache != null) { DocumentCache.UpdateFormField(DocumentId, this); } } }
        public string AAlternateName => string.Empty;
        /// <summary>
        /// Remark : wrong spell word.
        /// <para>Remark: Only applies for "Tx" field.</para>
        /// <para>Remark: Should only be true if in Editing mode.</para>
        /// </summary>
        public bool IsDoNotSpellCheck
        {
            // The setters below go through Flags, so each toggle causes one cache update. Only the
            // one bit changes: setting ORs it in and clearing ANDs with its complement, leaving
            // every other flag as it was.
            get => Flags.HasFlag(FormField_Flags.DoNotSpellCheck);
            set => Flags = value ? Flags | FormField_Flags.DoNotSpellCheck : Flags & ~FormField_Flags.DoNotSpellCheck;
        }

        /// <summary>
        /// Remark : the text does not scroll beyond the visible area of the field.
        /// <para>Remark: Only applies for "Tx" field.</para>
        /// </summary>
        public bool IsDoNotScroll
        {
            get => Flags.HasFlag(FormField_Flags.DoNotScroll);
            set => Flags = value ? Flags | FormField_Flags.DoNotScroll : Flags & ~FormField_Flags.DoNotScroll;
        }

        /// <summary>
        /// Remark : the field can contain multiple lines of text.
        /// <para>Remark: Only applies for "Tx" field.</para>
        /// </summary>
        public bool IsMultiline
        {
            get => Flags.HasFlag(FormField_Flags.Multiline);
            set => Flags = value ? Flags | FormField_Flags.Multiline : Flags & ~FormField_Flags.Multiline;
        }
        /// <summary>
        /// Remark : Display string with '*' instead of the input.
        /// <para>Remark: Only applies for "Tx" field.</para>
        /// </summary>
        public bool IsPassword
        {
            get => Flags.HasFlag(FormField_Flags.Password);
            set => Flags = value ? Flags | FormField_Flags.Password : Flags & ~FormField_Flags.Password;
        }
        /// <summary>
        /// Remark : Field is read only.
        /// </summary>
        public bool IsReadOnly
        {
            get => Flags.HasFlag(FormField_Flags.ReadOnly);
            set => Flags = value ? Flags | FormField_Flags.ReadOnly : Flags & ~FormField_Flags.ReadOnly;
        }

        /// <summary>
        /// Remark : This filed must be present in the document.
        /// </summary>
        public bool IsRequired
        {
            get => Flags.HasFlag(FormField_Flags.Required);
            set => Flags = value ? Flags | FormField_Flags.Required : Flags & ~FormField_Flags.Required;
        }

        /// <summary>
        /// A text string field intended to be exported in place of the T field.
        /// <para>DocInfo:Adobe PDF 1.7 reference 12.7.3.2</para>
        /// </summary>
        public string MappingName
        {
            get => _MappingName;
            set => _MappingName = value;
        }

        /// <summary>
        /// The value of this form field.This is normally a string, but some kinds of form fields can have other value types.
        /// </summary>
        public string Value
        {
            get => _Value;
            set
            {
                _Value = value;
                if (DocumentId != null && DocumentCache != null)
                {
                    DocumentCache.UpdateFormField(DocumentId, this);
                }
            }

        }

        /// <summary>
        /// Parent document if exists. 
        /// </summary>
        public IDocumentCache DocumentCache
        {
            get => _DocumentCache;
            set
            {
                _DocumentCache = value;
                // Only widgets present now receive the cache. Widgets added to the list later must
                // be given it separately.
                foreach (IFormFieldWidget widget in _Widgets)
                {
                    widget.DocumentCache = value;
                }
            }
        }

        /// <summary>
        /// Document ID if DocumentCache existed. 
        /// </summary>

        public EvtaLiaware.IDocumentId DocumentId
        {
            get => _DocumentId;
            set
            {
                _DocumentId = value;
                // Only widgets present now receive the id, the same as with DocumentCache.
                foreach (IFormFieldWidget widget in _Widgets)
                {
                    widget.DocumentId = value;
                }
            }
        }

        /// <summary>
        /// PDF specification object number.
        /// </summary>

        public uint ObjNum { get; set; }

        /// <summary>
        /// FormField don't have page feature. Getting the first child.
        /// </summary>
        public uint PageIndex
        {
            // The field's position and size come from its first widget only. With no widgets the
            // getters return 0 and the setters do nothing.
            get => _Widgets.Count == 0 ? 0 : _Widgets.First().PageIndex;
            set { if (_Widgets.Count != 0) { _Widgets.First().PageIndex = value; } }
        }
        /// <summary>
        /// The kind of this document object.
        /// </summary>
        public DocumentType Type => DocumentType.FormField;

        /// <summary>
        /// The x coordinate of the left edge of the rectangle.
        /// </summary>
        public double X
        {
            get => _Widgets.Count == 0 ? 0 : _Widgets.First().X;
            set { if (_Widgets.Count != 0) { _Widgets.First().X = value; } }
        }
        /// <summary>
        /// The y coordinate of the top edge of the rectangle.
        /// </summary>
        public double Y
        {
            get => _Widgets.Count == 0 ? 0 : _Widgets.First().Y;
            set { if (_Widgets.Count != 0) { _Widgets.First().Y = value; } }
        }
        /// <summary>
        /// The width of the rectangle
        /// </summary>
        public double Width
        {
            get => _Widgets.Count == 0 ? 0 : _Widgets.First().Width;
            set { if (_Widgets.Count != 0) { _Widgets.First().Width = value; } }
        }
        /// <summary>
        /// The height of the rectangle
        /// </summary>
        public double Height
        {
            get => _Widgets.Count == 0 ? 0 : _Widgets.First().Height;
            set { if (_Widgets.Count != 0) { _Widgets.First().Height = value; } }
        }
        /// <summary>
        /// Update the Widget to make it a CheckBox with a specific color. 
        /// </summary>
        public void MakeCheckBox(string name, int pageIndex, Color color)
        {
            // Color channels are scaled to 0..1. For example, name "Tx", page 2 and color
            // (255,0,0) give "[/Tx 2 /MK<</BC[1 0 0]/BG[0 0 0]/CA<844C>>>>]". String.Format is
            // given the invariant culture here, so the fractions always use a period as the decimal
            // separator.
            string converted = String.Format(CultureInfo.InvariantCulture, "[/{0} {1} /MK<</BC[{2} {3} {4}]/BG[0 0 0]/CA<844C>>>>]", name, pageIndex, color.R / 255f, color.G / 255f, color.B / 255f);
            // Assigning through Value rather than _Value makes the change reach the document cache
            // when one is attached.
            Value = converted;
        }
    }

}
