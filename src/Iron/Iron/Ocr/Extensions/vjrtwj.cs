using Iron.Ocr.Extensions;
using EvtaLiaware.Abstractions.Pdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// A push button form field grouping a set of widgets that share the same field name.
    /// </summary>
    internal class AcroFormButtonField : IAcroFormElement, IAcroFormField, IFormReadWriteObject, IPdfDocumentObject, EvtaLiaware.Abstractions.IDocumentObject, IPdfBoundsObject
    {
        private const string ImportIconScript = "event.target.buttonImportIcon();";

        /// <summary>
        /// Collection of widgets linked to this field.
        /// </summary>
        public List<IAcroFormWidget> Widgets { get; protected set; } = new List<IAcroFormWidget>();

        /// <summary>
        /// Collection of the field's valid options.
        /// </summary>
        public List<string> ValidOptions { get; protected set; } = new List<string>();

        private string _fieldValue;

        /// <summary>
        /// Value associated with this field.
        /// </summary>
        public string FieldValue
        {
            get
            {
                return _fieldValue;
            }
            set
            {
                _fieldValue = value;
                // Changes are pushed to the document only once the field has both a DocumentId and
                // a read/write element. A detached field just stores the value, and nothing
                // replays it later.
                if (DocumentId != null && DocumentXmlElementFormRead != null)
                    DocumentXmlElementFormRead.UpdateFormField(DocumentId, this);
            }
        }

        private FormFieldFlags _flag = FormFieldFlags.PushButton;
        /// <summary>
        /// The FormField's Flags value from PDF. The push button flag is always included.
        /// </summary>
        public FormFieldFlags Flags
        {
            get
            {
                // PushButton is ORed in on every read, so clearing that bit through the setter
                // never shows up in Flags, ReadOnly or anything else that reads Flags.
                return _flag | FormFieldFlags.PushButton;
            }
            set
            {
                _flag = value;
                if (DocumentId != null && DocumentXmlElementFormRead != null)
                    DocumentXmlElementFormRead.UpdateFormField(DocumentId, this);
            }
        }

        public string FieldFlags
        {
            get
            {
                // This always returns an empty string for both field kinds.
                return "";
            }
        }

        private string _name;

        /// <summary>
        /// The name of the field.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                if (DocumentId != null && DocumentXmlElementFormRead != null)
                    DocumentXmlElementFormRead.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// Element type. Always "AcroFormField".
        /// </summary>
        public string ElementType { get { return "AcroFormField"; } }

        private string _fullname;

        /// <summary>
        /// Full name including all prefixes specifying the fields hierarchy
        /// </summary>
        public string FullName
        {
            get
            {
                return _fullname;
            }
            protected set
            {
                _fullname = value;
            }
        }

        private int _alignment;

        public int Alignment
        {
            get
            {
                return _alignment;
            }
            set
            {
                _alignment = value;
                if (DocumentId != null && DocumentXmlElementFormRead != null)
                    DocumentXmlElementFormRead.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// Indicates if this field is Read-Only.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                // ReadOnly is stored only as a bit in Flags. Writing it goes through the Flags
                // setter, which pushes the change.
                return Flags.HasFlag(FormFieldFlags.ReadOnly);
            }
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
            }
        }

        /// <summary>
        /// Default appearance string to be used in formatting the text. See 12.7.3.3 "Variable Text" for information on the format of this string.
        /// </summary>
        public string DefaultAppearance { get; set; }


        private string _currentOption;

        /// <summary>
        /// Current option for this field. Assigning a value has no effect.
        /// </summary>
        public string CurrentOption
        {
            get
            {
                return _currentOption;
            }
            // Assignments are ignored on purpose for buttons. The value only comes from a
            // constructor.
            set { }
        }

        private DocumentElementReadWrite _documentXmlElementFormRead;

        /// <inheritdoc />
        /// <summary>
        /// See <see cref="T:EvtaLiaware.Abstractions.IDocumentObject" />.
        /// </summary>
        public DocumentElementReadWrite DocumentXmlElementFormRead
        {
            get
            {
                return _documentXmlElementFormRead;
            }
            set
            {
                _documentXmlElementFormRead = value;
                // Setting this also sets it on every widget present now. Widgets added later do
                // not get it.
                foreach (var widget in Widgets)
                {
                    widget.DocumentXmlElementFormRead = value;
                }
            }
        }

        private IDocumentId _documentId;

        /// <inheritdoc />
        /// <summary>
        /// DocumentId of this object.
        /// </summary>
        public IDocumentId DocumentId
        {
            get
            {
                return _documentId;
            }
            set
            {
                _documentId = value;
                foreach (var widget in Widgets)
                {
                    ((IPdfDocumentObject)widget).DocumentId = value;
                }
            }
        }

        private uint _objNum;

        /// <inheritdoc />
        /// <summary>
        /// ObjNum value of this object.
        /// </summary>
        public uint ObjNum
        {
            get
            {
                return _objNum;
            }
            set
            {
                _objNum = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// The first PageIndex. Widgets may span more than one page.
        /// </summary>
        public uint PageIndex
        {
            get
            {
                // With no widgets, position reads return 0 and writes are dropped. Only the first
                // widget is read or moved, even when widgets span several pages.
                if (Widgets.Count == 0)
                    return 0;
                return Widgets.First().PageIndex;
            }
            set
            {
                if (Widgets.Count == 0) return;
                Widgets.First().PageIndex = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Element type of this field.
        /// </summary>
        public PdfElementType Type
        {
            get
            {
                return PdfElementType.FormFieldButton;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// X of the first form Widget.
        /// </summary>
        public double X
        {
            get
            {
                if (Widgets.Count == 0)
                    return 0d;
                return Widgets.First().X;
            }
            set
            {
                if (Widgets.Count == 0)
                    return;
                Widgets.First().X = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Y of the first form Widget.
        /// </summary>
        public double Y
        {
            get
            {
                if (Widgets.Count == 0)
                    return 0d;
                return Widgets.First().Y;
            }
            set
            {
                if (Widgets.Count == 0)
                    return;
                Widgets.First().Y = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Height of the first form Widget.
        /// </summary>
        public double Height
        {
            get
            {
                if (Widgets.Count == 0)
                    return 0d;
                return Widgets.First().Height;
            }
            set
            {
                if (Widgets.Count == 0)
                    return;
                Widgets.First().Height = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Width of the first form Widget.
        /// </summary>
        public double Width
        {
            get
            {
                if (Widgets.Count == 0)
                    return 0d;
                return Widgets.First().Width;
            }
            set
            {
                if (Widgets.Count == 0)
                    return;
                Widgets.First().Width = value;
            }
        }

        public void SetColor(string value, int startNdx, Color color)
        {
            // Buttons do not support colored text and always throw.
            throw new NotSupportedException();
        }

        internal AcroFormButtonField(IAcroFormField field)
        {
            // Widgets must exist before DocumentXmlElementFormRead and DocumentId are assigned
            // below, because those setters pass the value on to the widgets that are already in
            // the list.
            Widgets = field.Widgets.Select(i => new AcroFormWidget(i) { Parent = this }).Cast<IAcroFormWidget>().ToList();
            DocumentXmlElementFormRead = field.DocumentXmlElementFormRead;
            _fieldValue = field.FieldValue;
            // This copies the source flags as they are. The PushButton bit is still forced on when
            // Flags is read.
            _flag = field.Flags;
            _name = field.Name;
            _alignment = field.Alignment;
            ObjNum = field.ObjNum;
            DocumentId = field.DocumentId;
            FullName = field.FullName;
            _currentOption = field.CurrentOption;
        }

        internal AcroFormButtonField(IDocumentId documentId, uint objNum, string name, string currentOption, IEnumerable<IAcroFormWidget> widgets)
        {
            // The backing field is set directly, so no update is pushed and the widgets are not
            // touched here. Widget DocumentId is assigned separately in the loop below.
            _documentId = documentId;
            ObjNum = objNum;
            _fieldValue = string.Empty;
            _name = name;
            FullName = name;
            _currentOption = currentOption;
            Widgets.AddRange(widgets);
            // Every supplied widget is re-parented to this field, even if it belonged to another
            // field before.
            Widgets.ForEach(w =>
            {
                w.Parent = this;
                w.DocumentId = documentId;
            });
        }

        public AcroFormButtonField(string fieldName, uint page, double x, double y, double width, double height)
        {
            _fieldValue = string.Empty;
            _name = fieldName;
            FullName = fieldName;
            // A new button starts with exactly one printable widget whose action runs
            // ImportIconScript. With no DocumentId, nothing is pushed until the field is attached.
            Widgets.Add(new AcroFormWidget
            {
                PageIndex = page,
                X = x,
                Y = y,
                Width = width,
                Height = height,
                ActionScript = ImportIconScript,
                AnnotationFlags = AnnotationFlags.Print,
                Parent = this,
            });
        }
    }

    /// <summary>
    /// A radio button form field grouping a set of widgets that share the same field name.
    /// </summary>
    internal class AcroFormRadioField : IAcroFormOptionField, IAcroFormElement, IAcroFormField, IFormReadWriteObject, IPdfDocumentObject, EvtaLiaware.Abstractions.IDocumentObject, IPdfBoundsObject
    {
        /// <summary>
        /// Collection of widgets linked to this field.
        /// </summary>
        public List<IAcroFormWidget> Widgets { get; protected set; } = new List<IAcroFormWidget>();

        /// <summary>
        /// Collection of the field's valid options.
        /// </summary>
        public List<string> ValidOptions
        {
            get
            {
                // This list is rebuilt from the widgets on every access, so indexes are only
                // stable while the widgets and their option values stay the same. Any entry equal
                // to "off" after trimming and lowercasing is left out. For example, widget options
                // ["A","Off"] and ["B"," OFF "] give ["A","B"].
                return Widgets.SelectMany(s => s?.OptionValues).Where(s => s?.ToLower().Trim() != "off").ToList();
            }
        }

        private string _fieldValue;

        /// <summary>
        /// Value associated with this field.
        /// </summary>
        public string FieldValue
        {
            get
            {
                return _fieldValue;
            }
            set
            {
                _fieldValue = value;
                if (DocumentId != null && DocumentXmlElementFormRead != null)
                    DocumentXmlElementFormRead.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// Unlike buttons, the Radio bit is only the starting value. Assigning Flags can clear it.
        /// </summary>
        private FormFieldFlags _flag = FormFieldFlags.Radio;
        /// <summary>
        /// The FormField's Flags value from PDF
        /// </summary>
        public FormFieldFlags Flags
        {
            get
            {
                return _flag;
            }
            set
            {
                _flag = value;
                if (DocumentId != null && DocumentXmlElementFormRead != null)
                    DocumentXmlElementFormRead.UpdateFormField(DocumentId, this);
            }
        }

        public string FieldFlags
        {
            get
            {
                return "";
            }
        }

        private string _name;

        /// <summary>
        /// The name of the field.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                if (DocumentId != null && DocumentXmlElementFormRead != null)
                    DocumentXmlElementFormRead.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// Element type. Always "AcroTextFormField".
        /// </summary>
        public string ElementType { get { return "AcroTextFormField"; } }

        private string _fullname;

        /// <summary>
        /// Full name including all prefixes specifying the fields hierarchy
        /// </summary>
        public string FullName
        {
            get
            {
                return _fullname;
            }
            protected set
            {
                _fullname = value;
            }
        }

        private int _alignment;

        public int Alignment
        {
            get
            {
                return _alignment;
            }
            set
            {
                _alignment = value;
                if (DocumentId != null && DocumentXmlElementFormRead != null)
                    DocumentXmlElementFormRead.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// Indicates if this field is Read-Only.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return Flags.HasFlag(FormFieldFlags.ReadOnly);
            }
            set
            {
                if (value) Flags |= FormFieldFlags.ReadOnly; else Flags &= ~FormFieldFlags.ReadOnly;
                if (DocumentId != null && DocumentXmlElementFormRead != null)
                    DocumentXmlElementFormRead.UpdateFormField(DocumentId, this);
            }
        }

        private string _defaultAppearance;

        /// <summary>
        /// Default appearance string to be used in formatting the text. See 12.7.3.3 "Variable Text" for information on the format of this string.
        /// </summary>
        public string DefaultAppearance
        {
            get
            {
                return _defaultAppearance;
            }
            set
            {
                _defaultAppearance = value;
                if (DocumentId != null && DocumentXmlElementFormRead != null)
                    DocumentXmlElementFormRead.UpdateFormField(DocumentId, this);
            }
        }

        /// <summary>
        /// Current option index for this field.
        /// </summary>
        public int CurrentOptionIndex
        {
            get
            {
                // The match ignores case and surrounding spaces. It is -1 when CurrentOption is
                // not in ValidOptions, which is the case for "Off" because that value is always
                // excluded. For example, options ["A","B"] with CurrentOption " b" give 1.
                return ValidOptions.Select(s => s.Trim().ToLower()).ToList().IndexOf(CurrentOption.Trim().ToLower());
            }
            set
            {
                SetOption(value);
            }
        }

        private string _currentOption;
        /// <summary>
        /// The current selected option for this field
        /// </summary>
        public string CurrentOption
        {
            get
            {
                return _currentOption;
            }
            set
            {
                // A value is accepted if it matches a valid option or equals "off" or "null",
                // ignoring case and surrounding spaces. It is stored exactly as passed, without
                // trimming. An accepted value is written with SetFormFieldValue instead of
                // UpdateFormField. Any other value throws PdfFormOptionInvalidException, and the
                // stored option stays unchanged.
                if (ValidOptions.Select(s => s.Trim().ToLower()).Contains(value.Trim().ToLower()) || value.Trim().ToLower() == "off" || value.Trim().ToLower() == "null")
                {
                    _currentOption = value;
                    if (DocumentId != null && DocumentXmlElementFormRead != null)
                        DocumentXmlElementFormRead.SetFormFieldValue(DocumentId, this, value);
                }
                else
                    throw new PdfFormOptionInvalidException($"\"{value}\" isn't a valid option for this field. Options include {string.Join(" , ", ValidOptions)}.");
            }
        }

        /// <summary>
        /// Set current option for this document.
        /// </summary>
        /// <param name="optionIndex">Index of valid options to set. A negative index selects the only option when exactly one exists.</param>
        public string SetOption(int optionIndex = -1)
        {
            // 1) No option exists. Throw exception.
            if (ValidOptions.Count < 1)
                throw new Exception($"Field has no options. Is this a field with a simple value?");

            // 2) More than 1 option exists and no option index is given. Throw exception.
            if (ValidOptions.Count > 1 && optionIndex < 0)
                throw new Exception($"Multiple options exist. Please use call SetOption(int) with a valid option index. See ValidOptions for valid options.");

            // 3) An optionIndex > valid options was given. Throw exception.
            if (ValidOptions.Count > 0 && optionIndex >= ValidOptions.Count)
                throw new Exception($"{ValidOptions.Count}. Please use a index below that value.");

            // 4) negative index. default to 0 index option.
            if (optionIndex < 0) // < 0 then option index is 0
                optionIndex = 0;

            // This goes through the CurrentOption setter, so the value is validated again and
            // pushed to the document.
            CurrentOption = ValidOptions[optionIndex];
            return CurrentOption;
        }

        /// <summary>
        /// Set current option for this document to "Off".
        /// </summary>
        public void SetOff()
        {
            // "Off" always passes the setter check, whatever options exist, so this works even on
            // a field with no options.
            CurrentOption = Off;
        }

        /// <summary>
        /// The CurrentOption setter compares this value ignoring case. Whatever is assigned here
        /// must still trim and lowercase to "off", or SetOff will throw.
        /// </summary>
        public static string Off = "Off";

        private DocumentElementReadWrite _documentXmlElementFormRead;

        /// <inheritdoc />
        /// <summary>
        /// See <see cref="EvtaLiaware.Abstractions.IDocumentObject" />.
        /// </summary>
        public DocumentElementReadWrite DocumentXmlElementFormRead
        {
            get
            {
                return _documentXmlElementFormRead;
            }
            set
            {
                _documentXmlElementFormRead = value;
                foreach (var widget in Widgets)
                {
                    widget.DocumentXmlElementFormRead = value;
                }
            }
        }

        private IDocumentId _documentId;

        /// <inheritdoc />
        /// <summary>
        /// DocumentId of this object.
        /// </summary>
        public IDocumentId DocumentId
        {
            get
            {
                return _documentId;
            }
            set
            {
                _documentId = value;
                foreach (var widget in Widgets)
                {
                    ((IPdfDocumentObject)widget).DocumentId = value;
                }
            }
        }

        private uint _objNum;

        /// <inheritdoc />
        /// <summary>
        /// ObjNum value of this object.
        /// </summary>
        public uint ObjNum
        {
            get
            {
                return _objNum;
            }
            set
            {
                _objNum = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// The first PageIndex. Widgets may span more than one page.
        /// </summary>
        public uint PageIndex
        {
            get
            {
                if (Widgets.Count == 0)
                    return 0;
                return Widgets.First().PageIndex;
            }
            set
            {
                if (Widgets.Count == 0) return;
                Widgets.First().PageIndex = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// X of the first form Widget.
        /// </summary>
        public double X
        {
            get
            {
                if (Widgets.Count == 0)
                    return 0d;
                return Widgets.First().X;
            }
            set
            {
                if (Widgets.Count == 0)
                    return;
                Widgets.First().X = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Y of the first form Widget.
        /// </summary>
        public double Y
        {
            get
            {
                if (Widgets.Count == 0)
                    return 0d;
                return Widgets.First().Y;
            }
            set
            {
                if (Widgets.Count == 0)
                    return;
                Widgets.First().Y = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Height of the first form Widget.
        /// </summary>
        public double Height
        {
            get
            {
                if (Widgets.Count == 0)
                    return 0d;
                return Widgets.First().Height;
            }
            set
            {
                if (Widgets.Count == 0)
                    return;
                Widgets.First().Height = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Width of the first form Widget.
        /// </summary>
        public double Width
        {
            get
            {
                if (Widgets.Count == 0)
                    return 0d;
                return Widgets.First().Width;
            }
            set
            {
                if (Widgets.Count == 0)
                    return;
                Widgets.First().Width = value;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Element type of this field.
        /// </summary>
        public PdfElementType Type
        {
            get { return PdfElementType.FormFieldRadio; }
        }

        public void SetColor(string value, int startNdx, Color color)
        {
            string colors = "{0} Tj 1 0 0 rg /F2 0 Tf {1} Tc ET BT 0 0 0 RG /F2 0 Tf {2} {3} {4}";
            // Each color channel is scaled from 0–255 to 0–1. For example,
            // Color.FromArgb(255,0,128) gives "1 0 0.5019607843137255". The result is stored as
            // FieldValue, so it is pushed like any other value change.
            FieldValue = string.Format(colors, value, startNdx, color.R / 255d, color.G / 255d, color.B / 255d);
        }

        internal AcroFormRadioField(IAcroFormField field)
        {
            Widgets = field.Widgets.Select(i => new AcroFormWidget(i) { Parent = this }).Cast<IAcroFormWidget>().ToList();
            // Unlike the button constructor, this sets the backing field, so the copied widgets do
            // not receive the read/write element. DocumentId below does reach them.
            _documentXmlElementFormRead = field.DocumentXmlElementFormRead;
            _fieldValue = field.FieldValue;
            // Alignment is not copied for radio fields and stays 0.
            _flag = field.Flags;
            _name = field.Name;
            ObjNum = field.ObjNum;
            DocumentId = field.DocumentId;
            FullName = field.FullName;
            _currentOption = field.CurrentOption;
        }

        /// <summary>
        /// The backing field is set directly, so no update is pushed. _fieldValue stays null, and
        /// widget DocumentId is set in the loop.
        /// </summary>
        internal AcroFormRadioField(IDocumentId documentId, uint objNum, string name, string currentOption, IEnumerable<IAcroFormWidget> widgets)
        {
            _documentId = documentId;
            ObjNum = objNum;
            _name = name;
            FullName = name;
            _currentOption = currentOption;
            Widgets.AddRange(widgets);
            Widgets.ForEach(w =>
            {
                w.Parent = this;
                w.DocumentId = documentId;
            });
        }

        /// <summary>
        /// The new widget carries no option values, so ValidOptions is empty and SetOption throws
        /// until widgets with options are present. currentOption is stored without validation.
        /// </summary>
        public AcroFormRadioField(string name, string currentOption, uint page, double x, double y, double width, double height)
        {
            _name = name;
            FullName = name;
            _currentOption = currentOption;
            Widgets.Add(new AcroFormWidget
            {
                PageIndex = page,
                X = x,
                Y = y,
                Width = width,
                Height = height,
                Parent = this,
            });
        }
    }
}
