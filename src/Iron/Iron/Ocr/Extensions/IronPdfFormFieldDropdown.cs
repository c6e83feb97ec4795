/*
 * Wraps a PDF choice field and its widget annotations as one object that can be edited directly.
 * Setting a field-level property stores the value and, once both DocumentId and PdfDocument are
 * set, pushes the whole field back through PdfDocument.UpdateFormField. Value is the exception: it
 * goes through SetFormFieldValue instead. Geometry and page index are read from and written to the
 * first widget. The three constructors cover copying an existing field, building from parsed
 * document data, and creating a new unattached field with one widget.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// Represents a dropdown field element in a PDF document with selectable options.
	/// Combines the field and its widget annotations into a single object.
	/// </summary>
	internal class IronPdfFormFieldDropdown : IronPdfFormFieldBase, IIronPdfFormField, IIronPdfDocumentElement, IDocumentObject, IIronPdfAnnotation
	{
		private IPdfDocument _pdfDocument;
		private IDocumentId _documentId;
		private string _defaultAppearance;
		private FormFlags _flags;
		private string _partialName;
		private int _quadding;
		private string _name;
		private string _defaultValue;
		private string _value;
		/// <summary>
		/// The field owns these widgets. The constructors set each widget's PdfFormField back to
		/// this instance so that widget-level edits can report to the owning field.
		/// </summary>
		private List<IIronPdfAnnotationElement> _widgets = new List<IIronPdfAnnotationElement>();
		private List<string> _values = new List<string>();

		public List<IIronPdfAnnotationElement> Widgets
		{
			get => _widgets;
			protected set => _widgets = value;
		}

		public bool IsEditable
		{
			// Each flag property below reads or changes one bit through the Flags setter, so only
			// one document update runs per change. For example, Combo plus IsMultiSelect = true
			// gives Combo | MultiSelect.
			get => Flags.HasFlag(FormFlags.Edit);
			set
			{
				if (value)
					Flags |= FormFlags.Edit;
				else
					Flags &= ~FormFlags.Edit;
			}
		}

		public bool IsMultiSelect
		{
			get => Flags.HasFlag(FormFlags.MultiSelect);
			set
			{
				if (value)
					Flags |= FormFlags.MultiSelect;
				else
					Flags &= ~FormFlags.MultiSelect;
			}
		}

		public IPdfDocument PdfDocument
		{
			get => _pdfDocument;
			set
			{
				_pdfDocument = value;
				// The document reference is passed down to every widget so that widget setters can
				// reach the document on their own.
				foreach (IIronPdfAnnotationElement element in Widgets)
				{
					((IIronPdfDocumentElement)element).PdfDocument = value;
				}
			}
		}

		public IDocumentId DocumentId
		{
			get => _documentId;
			set
			{
				_documentId = value;
				foreach (IIronPdfAnnotationElement element in Widgets)
				{
					element.DocumentId = value;
				}
			}
		}

		public List<string> Values
		{
			get => _values;
			set
			{
				// This replaces the whole list. Adding to or removing from the list returned by
				// the getter does not trigger a document update.
				_values = value;
				if (DocumentId != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		public string DefaultAppearance
		{
			get => _defaultAppearance;
			set
			{
				_defaultAppearance = value;
				if (DocumentId != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		public string PartialName
		{
			get => _partialName;
			protected set => _partialName = value;
		}

		public bool IsCombo
		{
			get => Flags.HasFlag(FormFlags.Combo);
			set
			{
				if (value)
					Flags |= FormFlags.Combo;
				else
					Flags &= ~FormFlags.Combo;
			}
		}

		public FormFlags Flags
		{
			get => _flags;
			set
			{
				// Setting this before DocumentId and PdfDocument are both present only stores the
				// value. The document receives it on the next update made after attachment.
				_flags = value;
				if (DocumentId != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		public string QuaddingText => "CenterJust";

		public int Quadding
		{
			get => _quadding;
			set
			{
				_quadding = value;
				if (DocumentId != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		public void SetDefaultAppearance(string fontName, int fontSize, Color color)
		{
			string format = EncodedStrings.Get(18476);
			// Each colour channel is scaled from 0–255 to 0–1, so R = 255 gives 1 and R = 128
			// gives about 0.502. The invariant culture keeps '.' as the decimal separator whatever
			// the thread's locale is.
			DefaultAppearance = string.Format(CultureInfo.InvariantCulture, format, fontName, fontSize, color.R / 255f, color.G / 255f, color.B / 255f);
		}

		public string DefaultValue
		{
			get => _defaultValue;
			set
			{
				_defaultValue = value;
				if (DocumentId != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		public string Name
		{
			get => _name;
			set
			{
				_name = value;
				if (DocumentId != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		public string TypeName => EncodedStrings.Get(18432);

		public uint ObjNum { get; set; }

		public uint PageIndex
		{
			get
			{
				// With no widgets there is no placement, so the page index reads as 0. PosX, PosY,
				// Width and Height read as NaN in the same case, and their setters do nothing.
				if (Widgets.Count == 0)
					return 0u;
				return Widgets.First().PageIndex;
			}
			set
			{
				if (Widgets.Count != 0)
				{
					Widgets.First().PageIndex = value;
				}
			}
		}

		public bool IsReadOnly
		{
			get => Flags.HasFlag(FormFlags.ReadOnly);
			set
			{
				if (value)
					Flags |= FormFlags.ReadOnly;
				else
					Flags &= ~FormFlags.ReadOnly;
				if (DocumentId != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		public FormFieldType Type => FormFieldType.DropdownField;

		public double PosX
		{
			get
			{
				if (Widgets.Count == 0)
					return double.NaN;
				return ((IIronPdfAnnotation)Widgets.First()).PosX;
			}
			set
			{
				if (Widgets.Count != 0)
				{
					((IIronPdfAnnotation)Widgets.First()).PosX = value;
				}
			}
		}

		public double PosY
		{
			get
			{
				if (Widgets.Count == 0)
					return double.NaN;
				return ((IIronPdfAnnotation)Widgets.First()).PosY;
			}
			set
			{
				if (Widgets.Count != 0)
				{
					((IIronPdfAnnotation)Widgets.First()).PosY = value;
				}
			}
		}

		public double Width
		{
			get
			{
				if (Widgets.Count == 0)
					return double.NaN;
				return ((IIronPdfAnnotation)Widgets.First()).Width;
			}
			set
			{
				if (Widgets.Count != 0)
				{
					((IIronPdfAnnotation)Widgets.First()).Width = value;
				}
			}
		}

		public double Height
		{
			get
			{
				if (Widgets.Count == 0)
					return double.NaN;
				return ((IIronPdfAnnotation)Widgets.First()).Height;
			}
			set
			{
				if (Widgets.Count != 0)
				{
					((IIronPdfAnnotation)Widgets.First()).Height = value;
				}
			}
		}

		public string Value
		{
			get => _value;
			set
			{
				_value = value;
				if (DocumentId != null && PdfDocument != null)
				{
					// Unlike the other setters, this one calls the document's value-specific call
					// rather than a full field update.
					PdfDocument.SetFormFieldValue(DocumentId, this, value);
				}
			}
		}

		internal IronPdfFormFieldDropdown(IIronPdfFormField formField)
		{
			// Each source widget is wrapped in a new annotation that copies its state and points
			// PdfFormField at this field rather than at the source field.
			Widgets = formField.Widgets.Select((IIronPdfAnnotationElement widget) => new IronPdfFormFieldDropdownAnnotation(widget)
			{
				PdfFormField = this
			}).Cast<IIronPdfAnnotationElement>().ToList();
			_values.AddRange(formField.Values);
			// The backing field is assigned directly, so nothing is passed to the widgets here.
			// The wrapped widgets already copied the document reference from their sources.
			_pdfDocument = ((IIronPdfDocumentElement)formField).PdfDocument;
			_defaultAppearance = formField.DefaultAppearance;
			_flags = formField.Flags;
			_name = formField.Name;
			ObjNum = formField.ObjNum;
			// This runs after Widgets has been filled, so the property setter copies the id onto
			// every wrapped widget.
			DocumentId = formField.DocumentId;
			PartialName = formField.PartialName;
			_value = formField.Value;
		}

		internal IronPdfFormFieldDropdown(IDocumentId documentId, uint objNum, string partialName, string value, IEnumerable<string> values, IEnumerable<IIronPdfAnnotationElement> widgets)
		{
			// Backing fields are assigned directly, so building the field from document data
			// triggers no update calls.
			_widgets = new List<IIronPdfAnnotationElement>();
			_values = new List<string>();
			_documentId = documentId;
			ObjNum = objNum;
			_defaultAppearance = EncodedStrings.Get(18463);
			_name = partialName;
			PartialName = partialName;
			_value = value;
			// New fields start as combo boxes, with no other flag bits set.
			_flags = FormFlags.Combo;
			_values.AddRange(values);
			Widgets.AddRange(widgets);
			// Widgets passed in are adopted as-is, not copied. Each one is re-pointed at this
			// field and given the same document id.
			Widgets.ForEach(delegate(IIronPdfAnnotationElement widget)
			{
				widget.PdfFormField = this;
				widget.DocumentId = documentId;
			});
		}

		/// <summary>
		/// Creates a new dropdown field with the specified position and options.
		/// </summary>
		/// <param name="name">The partial name for the dropdown field</param>
		/// <param name="value">The initially selected value</param>
		/// <param name="pageIndex">The zero-based page index where the dropdown should be placed</param>
		/// <param name="posX">The X position of the dropdown in page coordinates</param>
		/// <param name="posY">The Y position of the dropdown in page coordinates</param>
		/// <param name="width">The width of the dropdown</param>
		/// <param name="height">The height of the dropdown</param>
		/// <param name="values">The available options that can be selected</param>
		public IronPdfFormFieldDropdown(string name, string value, uint pageIndex, double posX, double posY, double width, double height, IEnumerable<string> values)
		{
			_defaultAppearance = EncodedStrings.Get(18550);
			_name = name;
			PartialName = name;
			_value = value;
			_flags = FormFlags.Combo;
			// The widget's setters run before it has a form field or document id, so setting the
			// initial placement sends nothing to a document.
			IronPdfFormFieldDropdownAnnotation widget = new IronPdfFormFieldDropdownAnnotation
			{
				PageIndex = pageIndex,
				PosX = posX,
				PosY = posY,
				Width = width,
				Height = height
			};
			widget.PdfFormField = this;
			Widgets.Add(widget);
			// The new field has no PdfDocument or DocumentId. Changes made now are only stored
			// until both are assigned.
			_values.AddRange(values);
		}
	}
}
