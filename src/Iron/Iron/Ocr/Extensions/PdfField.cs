/*
 * Wraps a PDF checkbox form field and its widget annotations, and keeps edits in step with an
 * owning PdfDocument. Each setter stores its value and then calls back into the document
 * (UpdateFormField, or SetFormFieldValue for Value), but only when both DocumentId and Document
 * are set; otherwise the change stays in memory. Page and position members delegate to the first
 * widget, while Document and DocumentId are passed on to every widget. The checked state is read
 * from Value through AppearanceCount and written by picking one of the two Options by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions;

internal class PdfField : IPdfCheckboxField, IPdfSelectableField, IPdfFormField, IPdfDocumentObject, IDocumentObject, IBoundedBox
{
    private PdfDocument _document;
    private IDocumentId _documentId;
    private string _defaultAppearance;
    private PdfFormFlags _flags;
    private string _fullName;
    private int _fieldFlags;
    private string _name;
    private string _alternateName;
    private string _value;
    private uint _objNum;

    /// <summary>
    /// The annotations (widgets) of the field.
    /// </summary>
    public List<IPdfWidget> Widgets
    {
        get
        {
            return _Widgets;
        }
        protected set
        {
            _Widgets = value;
        }
    }

    /// <summary>
    /// The selectable options of the checkbox.
    /// </summary>
    public List<string> Options
    {
        // A new two-element list is built on every read, so changing the returned list does not
        // alter the field; SelectByCount and ClearSelection pick from index 0 or 1 of it.
        get
        {
            return new List<string> { ProtectedStrings.Get(14123), ProtectedStrings.Get(14189) };
        }
    }

    public PdfDocument Document
    {
        get
        {
            return _document;
        }
        set
        {
            _document = value;
            // Every widget gets the same document, so the field and its widgets stay attached to
            // one document; a field with no widgets only stores it.
            foreach (IPdfWidget widget in Widgets)
            {
                ((IPdfDocumentObject)widget).Document = value;
            }
        }
    }

    public IDocumentId DocumentId
    {
        get
        {
            return _documentId;
        }
        set
        {
            _documentId = value;
            // Every widget receives the same DocumentId as the field.
            foreach (IPdfWidget widget in Widgets)
            {
                widget.DocumentId = value;
            }
        }
    }

    /// <summary>
    /// The default appearance string of the field.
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
            // Write-back needs both DocumentId and Document to be non-null, so a field built by
            // the public constructor keeps its changes local until both are assigned.
            if (DocumentId != null && Document != null)
            {
                Document.UpdateFormField(DocumentId, this);
            }
        }
    }

    public PdfFormFlags Flags
    {
        get
        {
            return _flags;
        }
        set
        {
            _flags = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateFormField(DocumentId, this);
            }
        }
    }

    public string FieldTypeCode
    {
        get
        {
            return ProtectedStrings.Get(14204);
        }
    }

    public string FullName
    {
        get
        {
            return _fullName;
        }
        protected set
        {
            _fullName = value;
        }
    }

    public int FieldFlags
    {
        get
        {
            return _fieldFlags;
        }
        set
        {
            _fieldFlags = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateFormField(DocumentId, this);
            }
        }
    }

    public string Name
    {
        get
        {
            return _name;
        }
        set
        {
            _name = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateFormField(DocumentId, this);
            }
        }
    }

    public string TypeName
    {
        get
        {
            return ProtectedStrings.Get(14156);
        }
    }

    /// <summary>
    /// Indicate if annotation is selected
    /// </summary>
    public bool IsSelected
    {
        get
        {
            return Flags.HasFlag(PdfFormFlags.Selected);
        }
        set
        {
            if (value)
            {
                // The bit change goes through the Flags property, so the Flags setter already
                // writes it back when the field is attached.
                Flags = Flags | PdfFormFlags.Selected;
            }
            else
            {
                Flags = Flags & ~PdfFormFlags.Selected;
            }
            if (DocumentId != null && Document != null)
            {
                Document.UpdateFormField(DocumentId, this);
            }
        }
    }

    public string AlternateName
    {
        get
        {
            return _alternateName;
        }
        set
        {
            _alternateName = value;
            if (DocumentId != null && Document != null)
            {
                Document.UpdateFormField(DocumentId, this);
            }
        }
    }

    /// <summary>
    /// 1 when the checkbox is checked, otherwise 0.
    /// </summary>
    public int AppearanceCount
    {
        get
        {
            // A null Value gives null text here and counts as unchecked. The comparison ignores
            // case and surrounding spaces, so " OFF " gives 0, while any other non-blank text,
            // such as "Yes" or "1", gives 1.
            string text = Value?.ToLower().Trim();
            if (string.IsNullOrWhiteSpace(text) || text == "off" || text == "n/a" || text == "no" || text == "false")
            {
                return 0;
            }
            return 1;
        }
        set
        {
            // Writing goes through SelectByCount: 0 and 1 pick an option, a negative number picks
            // index 1, and anything above 1 throws.
            SelectByCount(value);
        }
    }

    public PdfFormType Type
    {
        get
        {
            return PdfFormType.CheckBox;
        }
    }

    /// <summary>
    /// The yes/no answer of the checkbox.
    /// </summary>
    public string Value
    {
        get
        {
            return _value;
        }
        set
        {
            _value = value;
            if (DocumentId != null && Document != null)
            {
                // Value is written back with SetFormFieldValue rather than UpdateFormField, and
                // the new value is passed along with the field.
                Document.SetFormFieldValue(DocumentId, this, value);
            }
        }
    }

    /// <summary>
    /// The object number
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

    /// <summary>
    /// The page index of the first annotation (widget)
    /// </summary>
    public uint PageIndex
    {
        get
        {
            // With no widgets there is no page to report, so 0 is returned and a write is dropped.
            if (_Widgets.Count == 0)
            {
                return 0u;
            }
            return _Widgets.First().PageIndex;
        }
        set
        {
            if (_Widgets.Count != 0)
            {
                _Widgets.First().PageIndex = value;
            }
        }
    }

    /// <summary>
    /// X-axis coordinate position
    /// </summary>
    public double MinimumX
    {
        get
        {
            // NaN marks a field with no widgets, and the setter ignores writes in that case. Only
            // the first widget's box is read or moved, even when the field has several widgets.
            if (_Widgets.Count == 0)
            {
                return double.NaN;
            }
            return ((IBoundedBox)_Widgets.First()).MinimumX;
        }
        set
        {
            if (_Widgets.Count != 0)
            {
                ((IBoundedBox)_Widgets.First()).MinimumX = value;
            }
        }
    }

    /// <summary>
    /// X-axis coordinate position
    /// </summary>
    public double MaximumX
    {
        get
        {
            if (_Widgets.Count == 0)
            {
                return double.NaN;
            }
            return ((IBoundedBox)_Widgets.First()).MaximumX;
        }
        set
        {
            if (_Widgets.Count != 0)
            {
                ((IBoundedBox)_Widgets.First()).MaximumX = value;
            }
        }
    }

    /// <summary>
    /// Y-axis coordinate position
    /// </summary>
    public double MinimumY
    {
        get
        {
            if (_Widgets.Count == 0)
            {
                return double.NaN;
            }
            return ((IBoundedBox)_Widgets.First()).MinimumY;
        }
        set
        {
            if (_Widgets.Count != 0)
            {
                ((IBoundedBox)_Widgets.First()).MinimumY = value;
            }
        }
    }

    /// <summary>
    /// Y-axis coordinate position
    /// </summary>
    public double MaximumY
    {
        get
        {
            if (_Widgets.Count == 0)
            {
                return double.NaN;
            }
            return ((IBoundedBox)_Widgets.First()).MaximumY;
        }
        set
        {
            if (_Widgets.Count != 0)
            {
                ((IBoundedBox)_Widgets.First()).MaximumY = value;
            }
        }
    }

    /// <summary>
    /// Sets the default appearance from a font name, font size and color.
    /// </summary>
    public void SetDefaultAppearance(string fontName, int fontSize, Color color)
    {
        string format = ProtectedStrings.Get(14165);
        // Color channels from 0 to 255 are scaled to floats from 0 to 1; for example R=255, G=128,
        // B=0 gives 1, about 0.502 and 0. The invariant culture keeps the decimal separator a dot
        // on any machine locale. The arguments reach the format in the order font name, size, red,
        // green, blue, and assigning through DefaultAppearance writes back when the field is
        // attached.
        DefaultAppearance = string.Format(CultureInfo.InvariantCulture, format, fontName, fontSize, color.R / 255f, color.G / 255f, color.B / 255f);
    }

    /// <summary>
    /// This is initialized at declaration, so the list exists before any constructor body runs and
    /// the constructors can add to it directly.
    /// </summary>
    private List<IPdfWidget> _Widgets = new List<IPdfWidget>();

    internal PdfField(IPdfFormField pdfCheckboxForm)
    {
        // Each source widget is copied through CreateWidget, so the new widgets point back to this
        // field rather than to the source.
        Widgets = pdfCheckboxForm.Widgets.Select(CreateWidget).Cast<IPdfWidget>().ToList();
        // Backing fields are set directly so that no setter writes back to the document while the
        // object is only partly built.
        _document = ((IPdfDocumentObject)pdfCheckboxForm).Document;
        _defaultAppearance = pdfCheckboxForm.DefaultAppearance;
        _flags = pdfCheckboxForm.Flags;
        _name = pdfCheckboxForm.Name;
        ObjNum = pdfCheckboxForm.ObjNum;
        _documentId = pdfCheckboxForm.DocumentId;
        FullName = pdfCheckboxForm.FullName;
        _value = pdfCheckboxForm.Value;
    }

    internal PdfField(IDocumentId documentId, uint objNum, string name, string value, IEnumerable<IPdfWidget> widgets)
    {
        _documentId = documentId;
        ObjNum = objNum;
        _name = name;
        FullName = name;
        _value = value;
        Widgets.AddRange(widgets);
        // Each supplied widget is pointed at this field and given the same DocumentId. Document is
        // left null here, so setters do not write back until it is assigned.
        Widgets.ForEach(delegate(IPdfWidget widget)
        {
            widget.PdfFormObj = this;
            widget.DocumentId = documentId;
        });
    }

    public PdfField(string name, string value, uint pageIndex, double minimumX, double maximumX, double minimumY, double maximumY)
    {
        _name = name;
        FullName = name;
        _value = value;
        // This builds a detached field with one widget for the given page and box, and with no
        // DocumentId or Document.
        PdfWidget pdfWidget = new PdfWidget
        {
            PageIndex = pageIndex,
            MinimumX = minimumX,
            MaximumX = maximumX,
            MinimumY = minimumY,
            MaximumY = maximumY
        };
        pdfWidget.PdfFormObj = this;
        Widgets.Add(pdfWidget);
    }

    /// <summary>
    /// Selects form option by position: 0 for the first option, 1 for the second.
    /// </summary>
    /// <param name="selectPosition">0 or 1; a negative value selects 1</param>
    public string SelectByCount(int selectPosition = -1)
    {
        if (selectPosition < 0)
        {
            // The default of -1 lands here, so calling SelectByCount() selects index 1.
            selectPosition = 1;
        }
        if (selectPosition > 1)
        {
            // Only two options exist, so any position above 1 throws before Value is touched.
            throw new Exception("Select position number must be less than 2 for a checkbox.");
        }
        Value = Options[selectPosition];
        return Value;
    }

    /// <summary>
    /// Sets the value to the first option, the unchecked one.
    /// </summary>
    public void ClearSelection()
    {
        // The first option is the one that AppearanceCount = 0 selects for an unchecked box.
        Value = Options[0];
    }

    /// <summary>
    /// The field is static and writable, so one value is shared by all fields.
    /// </summary>
    public static string FieldNoValueMessage = "Please select an Option";

    private PdfWidget CreateWidget(IPdfWidget widget)
    {
        // The new widget is built from the source widget, and its PdfFormObj is set to this field.
        return new PdfWidget(widget)
        {
            PdfFormObj = this
        };
    }
}
