using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;

namespace Iron.Ocr.Extensions
{
    /// <summary>Represents a radio button group form field.</summary>
    internal class VirtualFormRadioButtonGroup : IVirtualPdfFormElement, IVirtualPdfFormField, IVirtualPdfObject, IPdfDocumentObject, IDocumentObject, IVirtualPdfBounds
    {
        private VirtualPdf belongsToPdf;

        /// <summary>
        /// Gets the collection of widgets.
        /// </summary>
        public List<IVirtualPdfWidget> FormFields { get; protected set; } = new List<IVirtualPdfWidget>();
        /// <summary>
        /// Gets the collection of options.
        /// </summary>
        public List<string> Options { get; protected set; } = new List<string>();
        /// <summary>
        /// Gets or sets the actual VirtualPdf on which this form field exists.
        /// Set to null if not in a VirtualPdf.
        /// </summary>
        public VirtualPdf BelongsToPdf
        {
            get { return belongsToPdf; }
            set
            {
                // Every widget currently in FormFields is given the same document; widgets added
                // to the list afterwards do not receive it until this property is set again.
                belongsToPdf = value;
                foreach (IVirtualPdfWidget button in FormFields)
                {
                    button.BelongsToPdf = value;
                }
            }
        }

        private IDocumentId documentId;
        /// <summary>
        /// Gets or sets the IDocumentId of the loaded document where form field exists. This ID is used for getting content stream of this object from the LoadedDocument.
        /// Set to null if not in a LoadedDocument.
        /// </summary>
        public IDocumentId DocumentId
        {
            get { return documentId; }
            set
            {
                // As with BelongsToPdf, only the widgets present at assignment time take the new
                // id.
                documentId = value;
                foreach (IVirtualPdfWidget button in FormFields)
                {
                    button.DocumentId = value;
                }
            }
        }
        #region VirtualFormRadioButtonGroup specific properties

        private string currentValue;
        /// <summary>
        /// Gets or sets the field value.
        /// </summary>
        public string Value
        {
            get { return currentValue; }
            set
            {
                currentValue = value;
                // Both the id and the document must be present; a field detached from either one
                // only keeps the change in memory.
                if (DocumentId != null && BelongsToPdf != null)
                    BelongsToPdf.UpdateFormField(DocumentId, this);
            }
        }
        private VirtualFormFieldFlags flags;
        /// <summary>
        /// Gets or sets the field flags.
        /// </summary>
        public VirtualFormFieldFlags Flags
        {
            get { return flags; }
            set
            {
                flags = value;
                if (DocumentId != null && BelongsToPdf != null)
                    BelongsToPdf.UpdateFormField(DocumentId, this);
            }
        }
        /// <summary>
        /// Gets the PDF field type name.
        /// </summary>
        public string PdfFieldType => "FIELD_TYPE_PLACEHOLDER";

        private string fieldName;
        /// <summary>
        /// Gets the field name.
        /// </summary>
        public string FieldName
        {
            get { return fieldName; }
            protected set { fieldName = value; }
        }

        private int alignment;
        /// <summary>
        /// Gets or sets the alignment.
        /// </summary>
        public int Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                if (DocumentId != null && BelongsToPdf != null)
                    BelongsToPdf.UpdateFormField(DocumentId, this);
            }
        }

        private string name;
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                if (DocumentId != null && BelongsToPdf != null)
                    BelongsToPdf.UpdateFormField(DocumentId, this);
            }
        }
        /// <summary>
        /// Gets a string value describing the current selection. Not valid for this field.
        /// </summary>
        public string Selections => "-";
        /// <summary>
        /// Gets or sets a flag signifying whether this instance is read-only. This flag defines whether the value of this field shall
        /// be locked and not allow the user to change it. Default is false.
        /// </summary>
        public bool IsReadOnly
        {
            // The setter below changes Flags through its own setter, which already calls
            // UpdateFormField, and then calls it a second time, so a document-bound group is
            // updated twice for every IsReadOnly change.
            get { return (Flags.HasFlag(VirtualFormFieldFlags.Flag2)); }
            set
            {
                if (value) Flags |= VirtualFormFieldFlags.Flag2;
                else Flags &= ~VirtualFormFieldFlags.Flag2;
                if (DocumentId != null && BelongsToPdf != null)
                    BelongsToPdf.UpdateFormField(DocumentId, this);
            }
        }

        private string displayText;
        /// <summary>
        /// Gets or sets the display text.
        /// </summary>
        public string DisplayText
        {
            get { return displayText; }
            set { displayText = value; }
        }

        /// <summary>
        /// Gets VirtualFormFieldType for this field.
        /// </summary>
        public VirtualFormFieldType Type => VirtualFormFieldType.RadioGroup;

        private string fieldValue;
        /// <summary>
        /// Gets or sets the field value.
        /// </summary>
        public string FieldValue
        {
            get { return fieldValue; }
            set
            {
                fieldValue = value;
                // FieldValue goes through SetFormFieldValue, whereas Value, Flags, Alignment and
                // Name go through UpdateFormField; the two paths are kept apart by property. While
                // either DocumentId or BelongsToPdf is null, changes are only stored locally and
                // nothing reaches any document.
                if (DocumentId != null && BelongsToPdf != null)
                    BelongsToPdf.SetFormFieldValue(DocumentId, this, value);
            }
        }
        private UInt32 objNum = new UInt32();
        /// <summary>
        /// Gets or sets the PDF object number.
        /// </summary>
        public UInt32 ObjNum
        {
            get { return objNum; }
            set { objNum = value; }
        }

        /// <summary>
        /// Gets or sets the page index on which this object exists.
        /// </summary>
        public UInt32 PageIndex
        {
            // Geometry and page come from the first widget only, even when the group has several.
            // An empty group reads as page 0 at 0,0 with zero size, and writes to it are silently
            // dropped.
            get
            {
                if (FormFields.Count == 0)
                    return 0;
                return FormFields.First().PageIndex;
            }
            set
            {
                if (FormFields.Count == 0)
                    return;
                // Only the first widget moves; any other widgets keep their own page and position.
                FormFields.First().PageIndex = value;
            }
        }
        /// <summary>
        /// Gets or sets the X-coordinate.
        /// </summary>
        public double X
        {
            get
            {
                if (FormFields.Count == 0)
                    return 0.0;
                return FormFields.First().X;
            }
            set
            {
                if (FormFields.Count == 0)
                    return;
                FormFields.First().X = value;
            }
        }
        /// <summary>
        /// Gets or sets the Y-coordinate.
        /// </summary>
        public double Y
        {
            get
            {
                if (FormFields.Count == 0)
                    return 0.0;
                return FormFields.First().Y;
            }
            set
            {
                if (FormFields.Count == 0)
                    return;
                FormFields.First().Y = value;
            }
        }
        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public double Width
        {
            get
            {
                if (FormFields.Count == 0)
                    return 0.0;
                return FormFields.First().Width;
            }
            set
            {
                if (FormFields.Count == 0)
                    return;
                FormFields.First().Width = value;
            }
        }
        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public double Height
        {
            get
            {
                if (FormFields.Count == 0)
                    return 0.0;
                return FormFields.First().Height;
            }
            set
            {
                if (FormFields.Count == 0)
                    return;
                FormFields.First().Height = value;
            }
        }

        /// <summary>
        /// Set field light background color. Not supported for this field type.
        /// </summary>
        /// <param name="sFieldName"></param>
        /// <param name="pageIndex"></param>
        /// <param name="oColor"></param>
        public void SetFieldBackgroundColor(string sFieldName, int pageIndex, Color oColor)
        {
            // This always throws, so callers handling a generic IVirtualPdfFormField must check
            // Type before asking for a background colour.
            throw new NotSupportedException("This cannot be used on Radio button group");
        }
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="VirtualFormRadioButtonGroup"/> class from an input IVirtualPdfFormField. Used for cloning.
        /// </summary>
        /// <param name="formField">The form field to copy.</param>
        internal VirtualFormRadioButtonGroup(IVirtualPdfFormField formField)
        {
            // Each widget is copied and re-parented to this clone, so the source field's widget
            // list is never shared with the copy.
            FormFields = formField.FormFields.Select(k => {
                VirtualFormWidget retVal = new VirtualFormWidget(k)
                {
                    Parent = this
                };
                return retVal; }).Cast<IVirtualPdfWidget>().ToList();
            // Only the backing fields are written here, so the cloned widgets keep whatever
            // BelongsToPdf and DocumentId the VirtualFormWidget copy constructor gave them; the
            // group's setters are bypassed and nothing is propagated to them. Writing backing
            // fields also avoids calling UpdateFormField while the clone is half built.
            belongsToPdf = formField.BelongsToPdf;
            currentValue = formField.Value;
            flags = formField.Flags;
            name = formField.Name;
            ObjNum = formField.ObjNum;
            documentId = formField.DocumentId;
            FieldName = formField.FieldName;
            fieldValue = formField.FieldValue;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="VirtualFormRadioButtonGroup"/> class.
        /// </summary>
        /// <param name="documentId">The document in which the object exists.</param>
        /// <param name="objectNumber">The object's number.</param>
        /// <param name="name">The field name.</param>
        /// <param name="value">The field value.</param>
        /// <param name="formFields">The widgets of the group.</param>
        internal VirtualFormRadioButtonGroup(IDocumentId documentId, uint objectNumber, string name, string value, IEnumerable<IVirtualPdfWidget> formFields)
        {
            FormFields = new List<IVirtualPdfWidget>();
            Options = new List<string>();
            this.documentId = documentId;
            ObjNum = objectNumber;
            this.name = name;
            // FieldName has only a protected setter, so these constructors are the only place in
            // this class where it is set. It starts equal to name, but a later Name assignment
            // does not change it.
            FieldName = name;
            fieldValue = value;
            // The widgets are taken as passed and re-parented, and each one's DocumentId is set
            // directly. Their BelongsToPdf is not touched, and neither are the group's
            // belongsToPdf or Value, so currentValue stays null until it is assigned.
            FormFields.AddRange(formFields);
            FormFields.ForEach(k => { k.Parent = this; k.DocumentId = documentId; });
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VirtualFormRadioButtonGroup"/> class, usually debug.
        /// </summary>
        /// <param name="name">The field name.</param>
        /// <param name="pageIndex">The page index.</param>
        /// <param name="x">The X-coordinate.</param>
        /// <param name="y">The Y-coordinate.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public VirtualFormRadioButtonGroup(string name, uint pageIndex, double x, double y, double width, double height)
        {
            // No DocumentId or BelongsToPdf is set, so changes made to this instance are never
            // pushed to any document until both are assigned.
            this.name = name;
            FieldName = name;
            // The single widget is created with the given geometry, so the X, Y, Width, Height and
            // PageIndex properties of this group read back these values.
            VirtualFormWidget widget = new VirtualFormWidget { PageIndex = pageIndex, X = x, Y = y, Width = width, Height = height };
            widget.Parent = this;
            FormFields.Add(widget);
        }

    }

    /// <summary>
    /// Represents a ComboBox Pdf Form Field.
    /// </summary>
    internal class VirtualFormComboBox : IVirtualPdfFormElement, IVirtualPdfFormField, IVirtualPdfObject, IPdfDocumentObject, IDocumentObject, IVirtualPdfBounds
    {
        /// <summary>
        /// Gets the collection of widgets.
        /// </summary>
        public List<IVirtualPdfWidget> FormFields { get; protected set; } = new List<IVirtualPdfWidget>();
        /// <summary>
        /// Gets the collection of options.
        /// </summary>
        public List<string> Options { get; protected set; } = new List<string>();

        /// <summary>
        /// Gets or sets the do-not-spell-check flag.
        /// </summary>
        public bool DoNotSpellCheck
        {
            // DoNotSpellCheck, CommitOnSelectionChange, IsComboBox, MultiSelect, EditableCombo and
            // IsReadOnly all go through the Flags setter, so each change reaches the document
            // through UpdateFormField when DocumentId and BelongsToPdf are both set. Clearing a
            // flag that is already clear, or setting one already set, still triggers that update.
            get { return ((Flags & VirtualFormFieldFlags.Flag23) == VirtualFormFieldFlags.Flag23); }
            set
            {
                if (value)
                {
                    Flags |= VirtualFormFieldFlags.Flag23;
                    return;
                }
                Flags &= ~VirtualFormFieldFlags.Flag23;
            }
        }
        /// <summary>
        /// Gets or sets the commit-on-selection-change flag.
        /// </summary>
        public bool CommitOnSelectionChange
        {
            get { return ((Flags & VirtualFormFieldFlags.Flag27) == VirtualFormFieldFlags.Flag27); }
            set
            {
                if (value)
                {
                    Flags |= VirtualFormFieldFlags.Flag27;
                    return;
                }
                Flags &= ~VirtualFormFieldFlags.Flag27;
            }
        }

        private string currentValue;
        /// <summary>
        /// Gets or sets the field value.
        /// </summary>
        public string Value
        {
            get { return currentValue; }
            set
            {
                currentValue = value;
                if (DocumentId != null && BelongsToPdf != null) 
                    BelongsToPdf.UpdateFormField(DocumentId, this);
            }
        }

        private VirtualFormFieldFlags flags;
        /// <summary>
        /// Gets or sets the control flags.
        /// </summary>
        public VirtualFormFieldFlags Flags
        {
            get { return flags; }
            set
            {
                flags = value;
                if (DocumentId != null && BelongsToPdf != null)
                    BelongsToPdf.UpdateFormField(DocumentId, this);
            }
        }
        /// <summary>
        /// Gets the PDF field type name.
        /// </summary>
        public string PdfFieldType => "FIELD_TYPE_PLACEHOLDER";

        private string fieldName;
        /// <summary>
        /// Gets the field name.
        /// </summary>
        public string FieldName
        {
            get { return fieldName; }
            protected set { fieldName = value; }
        }

        private int alignment;
        /// <summary>
        /// Gets or sets the alignment.
        /// </summary>
        public int Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                if (DocumentId != null && BelongsToPdf != null)
                    BelongsToPdf.UpdateFormField(DocumentId, this);
            }
        }

        private string name;
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                if (DocumentId != null && BelongsToPdf != null)
                    BelongsToPdf.UpdateFormField(DocumentId, this);
            }
        }
        /// <summary>
        /// Gets a string value describing the current selection.
        /// </summary>
        public string Selections => "SELECTIONS_PLACEHOLDER";

        /// <summary>
        /// Gets or sets the field type. False is a listbox.
        /// </summary>
        public bool IsComboBox
        {
            get { return ((Flags & VirtualFormFieldFlags.Flag17) == VirtualFormFieldFlags.Flag17); }
            set
            {
                if (value)
                {
                    Flags |= VirtualFormFieldFlags.Flag17;
                    return;
                }
                Flags &= ~VirtualFormFieldFlags.Flag17;
            }
        }
        /// <summary>
        /// Gets or sets a flag for multiple selections. Overridden for listboxes, ignored for combobox..
        /// </summary>
        public bool MultiSelect
        {
            get { return ((Flags & VirtualFormFieldFlags.Flag22) == VirtualFormFieldFlags.Flag22); }
            set
            {
                if (value)
                {
                    Flags |= VirtualFormFieldFlags.Flag22;
                    return;
                }
                Flags &= ~VirtualFormFieldFlags.Flag22;
            }
        }
        /// <summary>
        /// Gets or sets the edit flag.
        /// </summary>
        public bool EditableCombo
        {
            get { return ((Flags & VirtualFormFieldFlags.Flag19) == VirtualFormFieldFlags.Flag19); }
            set
            {
                if (value)
                {
                    Flags |= VirtualFormFieldFlags.Flag19;
                    return;
                }
                Flags &= ~VirtualFormFieldFlags.Flag19;
            }
        }
        /// <summary>
        /// Gets or sets a flag signifying whether this instance is read-only. This flag defines whether the value of this field shall
        /// be locked and not allow the user to change it. Default is false.
        /// </summary>
        public bool IsReadOnly
        {
            get { return ((Flags & VirtualFormFieldFlags.Flag2) == VirtualFormFieldFlags.Flag2); }
            set
            {
                if (value)
                {
                    Flags |= VirtualFormFieldFlags.Flag2;
                    return;
                }
                Flags &= ~VirtualFormFieldFlags.Flag2;
            }
        }

        private string displayText;
        /// <summary>
        /// Gets or sets the display text.
        /// </summary>
        public string DisplayText
        {
            get { return displayText; }
            set { displayText = value; }
        }

        private string fieldValue;
        /// <summary>
        /// Gets or sets the field value.
        /// </summary>
        public string FieldValue
        {
            get { return fieldValue; }
            set
            {
                fieldValue = value;
                if (DocumentId != null && BelongsToPdf != null)
                    BelongsToPdf.SetFormFieldValue(DocumentId, this, value);
            }
        }


        private VirtualPdf belongsToPdf;

        /// <summary>
        /// Actual IVirtualPdf document.
        /// </summary>
        public VirtualPdf BelongsToPdf
        {
            get { return belongsToPdf; }
            set
            {
                belongsToPdf = value;
                foreach (IVirtualPdfWidget button in FormFields)
                {
                    button.BelongsToPdf = value;
                }
            }
        }

        private IDocumentId documentId;
        /// <summary>
        /// Gets or sets the IDocumentId of the loaded document where form field exists.
        /// </summary>
        public IDocumentId DocumentId
        {
            get { return documentId; }
            set
            {
                documentId = value;
                foreach (IVirtualPdfWidget button in FormFields)
                {
                    button.DocumentId = value;
                }
            }
        }

        private uint objNum = new uint();

        /// <summary>
        /// Gets or sets the PDF object number.
        /// </summary>
        public UInt32 ObjNum
        {
            get { return objNum; }
            set { objNum = value; }
        }

        /// <summary>
        /// Gets or sets the page index on which this object exists.
        /// </summary>
        public UInt32 PageIndex
        {
            get
            {
                if (FormFields.Count == 0)
                    return 0;
                return FormFields.First().PageIndex;
            }
            set
            {
                if (FormFields.Count == 0)
                    return;
                FormFields.First().PageIndex = value;
            }
        }

        /// <summary>
        /// Gets VirtualFormFieldType for this field.
        /// </summary>
        public VirtualFormFieldType Type => VirtualFormFieldType.ComboBox;

        /// <summary>
        /// Gets or sets the X-coordinate.
        /// </summary>
        public double X
        {
            get
            {
                if (FormFields.Count == 0)
                    return 0.0;
                return FormFields.First().X;
            }
            set
            {
                if (FormFields.Count == 0)
                    return;
                FormFields.First().X = value;
            }
        }
        /// <summary>
        /// Gets or sets the Y-coordinate.
        /// </summary>
        public double Y
        {
            get
            {
                if (FormFields.Count == 0)
                    return 0.0;
                return FormFields.First().Y;
            }
            set
            {
                if (FormFields.Count == 0)
                    return;
                FormFields.First().Y = value;
            }
        }
        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public double Width
        {
            get
            {
                if (FormFields.Count == 0)
                    return 0.0;
                return FormFields.First().Width;
            }
            set
            {
                if (FormFields.Count == 0)
                    return;
                FormFields.First().Width = value;
            }
        }
        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public double Height
        {
            get
            {
                if (FormFields.Count == 0)
                    return 0.0;
                return FormFields.First().Height;
            }
            set
            {
                if (FormFields.Count == 0)
                    return;
                FormFields.First().Height = value;
            }
        }

        /// <summary>
        /// Sets the field value to a background colour appearance.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pageIndex"></param>
        /// <param name="color"></param>
        public void SetFieldBackgroundColor(string name, int pageIndex, Color color)
        {
            // Placeholders {0} and {1} are never referenced, so name and pageIndex are passed to
            // string.Format but leave no trace in the result; only {2}, {3} and {4} (the colour
            // channels) appear.
            string format = "/Tx BMC q {0} re f Q 1 g 0 0 {2} {3} {4} rg ET EMC";
            // Each channel is divided by 256.0, so 255 maps to about 0.996 and 0 to 0.0; the
            // result always stays below 1. Assigning through Value rather than currentValue means
            // the new string is pushed to the owning document when both DocumentId and
            // BelongsToPdf are set.
            Value = string.Format(format, name, pageIndex, color.R / 256.0, color.G / 256.0, color.B / 256.0);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VirtualFormComboBox"/> class from an input IVirtualPdfFormField. Used for cloning.
        /// </summary>
        /// <param name="formField">The form field to copy.</param>
        internal VirtualFormComboBox(IVirtualPdfFormField formField)
        {
            FormFields = formField.FormFields.Select(k =>
            {
                VirtualFormWidget retVal = new VirtualFormWidget(k)
                {
                    Parent = this
                };
                return retVal;
            }).Cast<IVirtualPdfWidget>().ToList();
            // The public setters are used here, unlike the radio group's clone, so the cloned
            // widgets already in FormFields also receive this document and id. FormFields must
            // therefore be built before these two lines, or the widgets would keep whatever the
            // source widgets carried.
            BelongsToPdf = formField.BelongsToPdf;
            currentValue = formField.Value;
            flags = formField.Flags;
            name = formField.Name;
            alignment = formField.Alignment;
            ObjNum = formField.ObjNum;
            // Assigning the setter here walks FormFields again and overwrites each cloned widget's
            // DocumentId with the source field's id.
            DocumentId = formField.DocumentId;
            FieldName = formField.FieldName;
            fieldValue = formField.FieldValue;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="VirtualFormComboBox"/> class.
        /// </summary>
        /// <param name="documentId">The document in which the object exists.</param>
        /// <param name="objectNumber">The object's number.</param>
        /// <param name="name">The field name.</param>
        /// <param name="value">The field value.</param>
        /// <param name="formFields">The widgets of the field.</param>
        internal VirtualFormComboBox(IDocumentId documentId, uint objectNumber, string name, string value, IEnumerable<IVirtualPdfWidget> formFields)
        {
            FormFields = new List<IVirtualPdfWidget>();
            Options = new List<string>();
            this.documentId = documentId;
            ObjNum = objectNumber;
            // Value is initialised to a fixed text, not to the value argument, which instead goes
            // into fieldValue; the two properties therefore hold different strings after
            // construction.
            currentValue = "Combobox Datasource";
            this.name = name;
            FieldName = name;
            fieldValue = value;
            FormFields.AddRange(formFields);
            // As in the radio group, only Parent and DocumentId are set on the incoming widgets,
            // and belongsToPdf stays null.
            FormFields.ForEach(k => { k.Parent = this; k.DocumentId = documentId; });
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="VirtualFormComboBox"/> class, usually used in Debug mode.
        /// </summary>
        /// <param name="name">The field name. Must match the widget name.</param>
        /// <param name="fieldValue">The field value.</param>
        /// <param name="pageIndex">The page index. Zero based.</param>
        /// <param name="x">The top of the rect.</param>
        /// <param name="y">The left of the rect.</param>
        /// <param name="width">The width of the rect.</param>
        /// <param name="height">The height of the rect.</param>
        public VirtualFormComboBox(string name, string fieldValue, uint pageIndex, double x, double y, double width, double height)
        {
            // Value starts as a fixed text, while the caller's fieldValue is stored separately in
            // FieldValue.
            currentValue = "DEFAULT_VALUE_PLACEHOLDER";
            this.name = name;
            FieldName = name;
            this.fieldValue = fieldValue;
            // This single widget supplies the field's bounds and page. It carries no DocumentId or
            // document until those are assigned on the field.
            VirtualFormWidget widget = new VirtualFormWidget { PageIndex = pageIndex, X = x, Y = y, Width = width, Height = height };
            widget.Parent = this;
            FormFields.Add(widget);
        }
    }

}
