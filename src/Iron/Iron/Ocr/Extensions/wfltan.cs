/*
 * Defines two form-field models, a two-state checkbox and a combo field, each holding a list of
 * widgets for page placement and a FormFieldManager link. Most setters store the value first. They
 * then call UpdateFormField, or SetFormFieldValue for Value, only when both PdfDocumentId and
 * FormManager are set. A field that is not yet bound therefore just records values. Setting
 * FormManager or PdfDocumentId copies that value to every widget present at that moment. Position
 * properties read and write only the first widget. Each class has three constructors: copying
 * another IFormField, taking an object number and widgets, or taking a name and a rectangle that
 * becomes one new widget.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A checkbox whose checked value comes from Options[1] via Check. CheckState is worked out
    /// again from the Value text on every read.
    /// </summary>
    internal class CheckBoxField : ICheckBoxField, IOptionsField, IFormField, IFormManagerBound, IDocumentObject, IWidgetPlacement
    {
        /// <summary>
        /// Starts as an empty list, so position properties and the manager and document setters
        /// work before any widget is added.
        /// </summary>
        private List<IFormWidget> widgets = new List<IFormWidget>();
        public List<IFormWidget> Widgets
        {
            get { return widgets; }
            protected set { widgets = value; }
        }

        /// <summary>
        /// Builds a new two-entry list on every read, so edits to the returned list are never kept.
        /// Check indexes it only with 0 or 1.
        /// </summary>
        public List<string> Options
        {
            get
            {
                var ValueList = new List<string> { StringTable.Get(65481),
                    StringTable.Get(65430) };
                return ValueList;
            }
        }

        private FormFieldManager formManager;
        public FormFieldManager FormManager
        {
            get { return formManager; }
            // Each widget is cast to IFormManagerBound, so a widget that does not implement that
            // interface throws InvalidCastException here. Widgets added after this setter runs
            // keep their old manager.
            set
            {
                formManager = value;
                foreach (IFormWidget Field in Widgets)
                {
                    ((IFormManagerBound)Field).FormManager = value;
                }
            }
        }
        private IPdfDocumentId documentId;
        public IPdfDocumentId PdfDocumentId
        {
            get { return documentId; }
            // Only passes the id on to the current widgets and does not call the manager, even
            // though the field becomes bound once FormManager is also set.
            set
            {
                documentId = value;
                foreach (IFormWidget Field in Widgets)
                {
                    Field.PdfDocumentId = value;
                }
            }
        }
        private string appearance;
        public string DefaultAppearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                // Unbound fields only keep the value. Neither the FormManager nor the
                // PdfDocumentId setter in this class resends values stored earlier.
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }

        private FormFieldFlags flags;
        public FormFieldFlags Flags
        {
            get { return flags; }
            set
            {
                flags = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }
        public string TypeName
        {
            get { return StringTable.Get(65435); }
        }
        /// <summary>
        /// Set only by the constructors. It holds the name given at creation, while Name can later
        /// be renamed through the manager.
        /// </summary>
        private string originalName;
        public string OriginalName
        {
            get { return originalName; }
            protected set { originalName = value; }
        }

        private int alignment;
        public int Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }

        private string fieldName;
        public string Name
        {
            get { return fieldName; }
            set
            {
                fieldName = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }
        public string DisplayTypeName
        {
            get { return StringTable.Get(64614); }
        }

        public bool IsReadOnly
        {
            get
            {
                return Flags.HasFlag(FormFieldFlags.ReadOnly);
            }
            // The Flags assignment below already calls UpdateFormField when bound, and the check
            // after it calls it again. A bound field therefore sends two updates per write.
            set
            {
                if (value)
                {
                    Flags |= FormFieldFlags.ReadOnly;
                }
                else
                {
                    Flags &= ~FormFieldFlags.ReadOnly;
                }

                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }

        private string alternateName;
        public string AlternateName
        {
            get { return alternateName; }
            set
            {
                alternateName = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }

        /// <summary>
        /// Value is trimmed and lower-cased, with null treated as empty. Empty, whitespace, or any
        /// of four string-table entries gives 0, and any other text gives 1. For example, Value
        /// null gives "" and returns 0.
        /// </summary>
        public int CheckState
        {
            get
            {
                string lowered = (Value ?? string.Empty).ToLower().Trim();
                if (string.IsNullOrWhiteSpace(lowered) || lowered == StringTable.Get(64621) || lowered == StringTable.Get(64762)
                    || lowered == StringTable.Get(64741) || lowered == StringTable.Get(64751))
                {
                    return 0;
                }

                return 1;
            }
            // Goes through Check. A value of 0 stores Options[0], any negative value stores
            // Options[1], and 2 or more throws. For example, CheckState = -3 gives Check(1).
            set
            {
                Check(value);
            }
        }

        public FormFieldType FieldType
        {
            get { return FormFieldType.CheckBox; }
        }

        private string fieldValue;
        public string Value
        {
            get { return fieldValue; }
            // Unlike the other setters, this one asks the manager to set the value rather than to
            // update the field definition.
            set
            {
                fieldValue = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.SetFormFieldValue(PdfDocumentId, this, value);
                }
            }
        }

        #region IDocumentObject

        uint objNum;
        public uint ObjNum
        {
            get { return objNum; }
            set { objNum = value; }
        }

        /// <summary>
        /// Only the first widget is used, so a field shown on several pages reports and moves just
        /// that widget. It returns -1 when there are no widgets.
        /// </summary>
        public int PageIndex
        {
            get
            {
                if (Widgets.Count == 0) return -1;
                return Widgets.First().PageIndex;
            }
            set
            {
                if (Widgets.Count != 0) Widgets.First().PageIndex = value;
            }
        }

        public double Left
        {
            // With no widgets, the getter returns a fixed table value and the setter silently does
            // nothing. The same holds for Top, Right and Bottom.
            get
            {
                if (Widgets.Count == 0) return NumberTable.GetDouble(27);
                return Widgets.First().Left;
            }
            set
            {
                if (Widgets.Count != 0) Widgets.First().Left = value;
            }
        }

        public double Top
        {
            get
            {
                if (Widgets.Count == 0) return NumberTable.GetDouble(27);
                return Widgets.First().Top;
            }
            set
            {
                if (Widgets.Count != 0) Widgets.First().Top = value;
            }
        }

        public double Right
        {
            get
            {
                if (Widgets.Count == 0) return NumberTable.GetDouble(27);
                return Widgets.First().Right;
            }
            set
            {
                if (Widgets.Count != 0) Widgets.First().Right = value;
            }
        }

        public double Bottom
        {
            get
            {
                if (Widgets.Count == 0) return NumberTable.GetDouble(27);
                return Widgets.First().Bottom;
            }
            set
            {
                if (Widgets.Count != 0) Widgets.First().Bottom = value;
            }
        }

        #endregion

        /// <summary>
        /// A negative index, including the default -1, is treated as 1. Any index above 1 throws.
        /// The stored Value is returned, so the caller sees the option text that was written.
        /// </summary>
        public string Check(int iIndex = -1)
        {
            if (iIndex < 0)
            {
                iIndex = 1;
            }

            if (iIndex > 1)
            {
                throw new Exception(StringTable.Get(64723));
            }

            Value = Options[iIndex];
            return Value;
        }

        /// <summary>
        /// Goes through the Value setter, so a bound field passes OffValue to the manager.
        /// </summary>
        public void Uncheck()
        {
            Value = OffValue;
        }

        /// <summary>
        /// A public mutable static read when the type initializes. Reassigning it changes what
        /// every later Uncheck writes.
        /// </summary>
        public static string OffValue = StringTable.Get(64670);
        internal CheckBoxField(IFormField RadioButton)
        {
            // Each source widget is wrapped in a new FormWidget parented to this field, so the
            // source field's widgets are not reattached.
            Widgets = RadioButton.Widgets.Select(x => new FormWidget(x) { ParentField = this }).Cast<IFormWidget>().ToList();
            // Writes backing fields directly, so copying triggers no manager calls. AlternateName
            // and Alignment are not copied and keep their defaults.
            formManager = ((IFormManagerBound)RadioButton).FormManager;
            appearance = RadioButton.DefaultAppearance;
            flags = RadioButton.Flags;
            fieldName = RadioButton.Name;
            ObjNum = RadioButton.ObjNum;
            documentId = RadioButton.PdfDocumentId;
            OriginalName = RadioButton.OriginalName;
            fieldValue = RadioButton.Value;
        }
        internal CheckBoxField(IPdfDocumentId PdfDocumentId, uint ObjNum, string Name, string ValueOn, IEnumerable<IFormWidget> Widgets)
        {
            // Replaces the list made by the field initializer with an empty one. The given widgets
            // are then appended to this new list.
            widgets = new List<IFormWidget>();
            documentId = PdfDocumentId;
            this.ObjNum = ObjNum;
            fieldName = Name;
            OriginalName = Name;
            fieldValue = ValueOn;
            this.Widgets.AddRange(Widgets);
            // Every passed widget is re-parented to this field and given the document id. No
            // FormManager is assigned, so the field stays unbound until one is set.
            this.Widgets.ForEach(x =>
            {
                x.ParentField = this;
                x.PdfDocumentId = PdfDocumentId;
            });
        }

        /// <summary>
        /// No document or manager is set, so later setters only store values until both are
        /// assigned.
        /// </summary>
        public CheckBoxField(string name, string valueOn, int pageNumZeroIndexed, double leftX, double topY, double rightX, double bottomY)
        {
            fieldName = name;
            OriginalName = name;
            fieldValue = valueOn;
            FormWidget field = new FormWidget { PageIndex = pageNumZeroIndexed, Left = leftX, Top = topY, Right = rightX, Bottom = bottomY };
            field.ParentField = this;
            Widgets.Add(field);
        }

    }

    /// <summary>
    /// A combo field whose Options are a stored, replaceable list, unlike the fixed two-entry list
    /// of CheckBoxField. IsEditable, IsSorted and IsCombo toggle single Flags bits.
    /// </summary>
    internal class ComboBoxField : IOptionsField, IFormField, IFormManagerBound, IDocumentObject, IWidgetPlacement
    {
        public bool IsEditable
        {
            get { return Flags.HasFlag(FormFieldFlags.Edit); }
            set
            {
                // Writing through the Flags property means a bound field sends one UpdateFormField
                // per toggle, with all other bits kept.
                if (value) Flags |= FormFieldFlags.Edit;
                else Flags &= ~FormFieldFlags.Edit;
            }
        }
        public bool IsSorted
        {
            get { return Flags.HasFlag(FormFieldFlags.Sort); }
            set
            {
                if (value) Flags |= FormFieldFlags.Sort;
                else Flags &= ~FormFieldFlags.Sort;
            }
        }

        private List<IFormWidget> widgets = new List<IFormWidget>();
        public List<IFormWidget> Widgets
        {
            get { return widgets; }
            protected set { widgets = value; }
        }
        private FormFieldManager formManager;
        public FormFieldManager FormManager
        {
            get { return formManager; }
            set
            {
                formManager = value;
                // Same cast rule as CheckBoxField: a widget that does not implement
                // IFormManagerBound throws here.
                foreach (IFormWidget Field in Widgets)
                {
                    ((IFormManagerBound)Field).FormManager = value;
                }
            }
        }
        private IPdfDocumentId documentId;
        public IPdfDocumentId PdfDocumentId
        {
            get { return documentId; }
            set
            {
                documentId = value;
                foreach (IFormWidget Field in Widgets)
                {
                    Field.PdfDocumentId = value;
                }
            }
        }

        private List<string> optionList = new List<string>();
        public List<string> Options
        {
            get { return optionList; }
            // Only replacing the list triggers an update. Calling Add or Remove on the returned
            // list changes local state without telling the manager.
            set
            {
                optionList = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }

        private string appearance;
        public string DefaultAppearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }

        public bool IsCombo
        {
            get { return Flags.HasFlag(FormFieldFlags.Combo); }
            set
            {
                if (value) Flags |= FormFieldFlags.Combo;
                else Flags &= ~FormFieldFlags.Combo;
            }
        }
        private FormFieldFlags flags;
        public FormFieldFlags Flags
        {
            get { return flags; }
            // IsEditable, IsSorted, IsCombo and IsReadOnly all route through this setter.
            set
            {
                flags = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }
        public string TypeName
        {
            get { return StringTable.Get(64853); }
        }
        private string originalName;
        public string OriginalName
        {
            get { return originalName; }
            protected set { originalName = value; }
        }

        private int alignment;
        public int Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }
        /// <summary>
        /// Reads and writes only the first widget, falling back to a table value when the list is
        /// empty, like Left, Top and Right.
        /// </summary>
        public double Bottom
        {
            get
            {
                if (Widgets.Count == 0) return NumberTable.GetDouble(27);
                return Widgets.First().Bottom;
            }
            set
            {
                if (Widgets.Count != 0) Widgets.First().Bottom = value;
            }
        }

        private string fieldName;
        public string Name
        {
            get { return fieldName; }
            set
            {
                fieldName = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }
        public string DisplayTypeName
        {
            get { return StringTable.Get(64856); }
        }

        uint objNum;
        public uint ObjNum
        {
            get { return objNum; }
            set { objNum = value; }
        }
        public int PageIndex
        {
            get
            {
                if (Widgets.Count == 0) return -1;
                return Widgets.First().PageIndex;
            }
            set
            {
                if (Widgets.Count != 0) Widgets.First().PageIndex = value;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return Flags.HasFlag(FormFieldFlags.ReadOnly);
            }
            // The Flags assignment below already updates a bound field, so the explicit call
            // afterwards sends a second update.
            set
            {
                if (value)
                {
                    Flags |= FormFieldFlags.ReadOnly;
                }
                else
                {
                    Flags &= ~FormFieldFlags.ReadOnly;
                }

                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }

        private string alternateName;
        public string AlternateName
        {
            get { return alternateName; }
            set
            {
                alternateName = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.UpdateFormField(PdfDocumentId, this);
                }
            }
        }

        public FormFieldType FieldType
        {
            get { return FormFieldType.ComboBox; }
        }

        public double Left
        {
            get
            {
                if (Widgets.Count == 0) return NumberTable.GetDouble(27);
                return Widgets.First().Left;
            }
            set
            {
                if (Widgets.Count != 0) Widgets.First().Left = value;
            }
        }

        public double Top
        {
            get
            {
                if (Widgets.Count == 0) return NumberTable.GetDouble(27);
                return Widgets.First().Top;
            }
            set
            {
                if (Widgets.Count != 0) Widgets.First().Top = value;
            }
        }


        public double Right
        {
            get
            {
                if (Widgets.Count == 0) return NumberTable.GetDouble(27);
                return Widgets.First().Right;
            }
            set
            {
                if (Widgets.Count != 0) Widgets.First().Right = value;
            }
        }

        private string fieldValue;
        public string Value
        {
            get { return fieldValue; }
            // Sends the text to the manager's value path. It is not checked against Options.
            set
            {
                fieldValue = value;
                if (PdfDocumentId != null && FormManager != null)
                {
                    FormManager.SetFormFieldValue(PdfDocumentId, this, value);
                }
            }
        }
        internal ComboBoxField(IFormField Field)
        {
            // Source widgets are copied into new FormWidget instances parented to this combo.
            Widgets = Field.Widgets.Select(x => new FormWidget(x) { ParentField = this }).Cast<IFormWidget>().ToList();
            // The options are copied into this field's own list, so later edits to the source list
            // do not affect it.
            optionList.AddRange(Field.Options);
            formManager = ((IFormManagerBound)Field).FormManager;
            appearance = Field.DefaultAppearance;
            flags = Field.Flags;
            fieldName = Field.Name;
            ObjNum = Field.ObjNum;
            // Uses the property setter rather than the backing field, so the copied widgets also
            // receive the document id. Manager calls stay off because FormManager is never
            // assigned through its setter.
            PdfDocumentId = Field.PdfDocumentId;
            OriginalName = Field.OriginalName;
            fieldValue = Field.Value;
        }
        internal ComboBoxField(IPdfDocumentId PdfDocumentId, uint ObjNum, string Name, string ValueOn, IEnumerable<string> Options, IEnumerable<IFormWidget> Widgets)
        {
            // Both lists are replaced with empty ones before the given options and widgets are
            // appended. The default appearance comes from a string-table entry, and Flags holds
            // only Combo.
            widgets = new List<IFormWidget>();
            optionList = new List<string>();
            documentId = PdfDocumentId;
            this.ObjNum = ObjNum;
            appearance = StringTable.Get(65018);
            fieldName = Name;
            OriginalName = Name;
            fieldValue = ValueOn;
            flags = FormFieldFlags.Combo;
            optionList.AddRange(Options);
            this.Widgets.AddRange(Widgets);
            // Each given widget is re-parented to this combo and given the document id. No manager
            // is assigned.
            this.Widgets.ForEach(x =>
            {
                x.ParentField = this;
                x.PdfDocumentId = PdfDocumentId;
            });
        }

        /// <summary>
        /// Builds an unbound combo with one widget at the given rectangle. It uses a different
        /// string-table entry for the default appearance than the internal constructor.
        /// </summary>
        public ComboBoxField(string name, string valueOn, int pageNumZeroIndexed, double leftX, double topY, double rightX, double bottomY, IEnumerable<string> options)
        {
            appearance = StringTable.Get(64925);
            fieldName = name;
            OriginalName = name;
            fieldValue = valueOn;
            flags = FormFieldFlags.Combo;
            FormWidget field = new FormWidget { PageIndex = pageNumZeroIndexed, Left = leftX, Top = topY, Right = rightX, Bottom = bottomY };
            field.ParentField = this;
            Widgets.Add(field);
            // Options are appended after the widget is added, so the list holds exactly the given
            // options in order, duplicates included.
            optionList.AddRange(options);
        }
    }
}
