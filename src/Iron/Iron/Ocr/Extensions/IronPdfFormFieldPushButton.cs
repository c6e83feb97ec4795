using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// Represents a push button field element in a PDF document.
	/// Combines the field and its widget annotations into a single object.
	/// </summary>
	internal class IronPdfFormFieldPushButton : IronPdfFormFieldBase, IIronPdfFormField, IIronPdfDocumentElement, IDocumentObject, IIronPdfAnnotation
	{
		/// <summary>
		/// Field sync runs only when both DocumentId and PdfDocument are set.
		/// </summary>
		private const string ImportIconScript = "event.target.buttonImportIcon();";

		private string _defaultAppearance;

		private string _partialName;

		private int _quadding;

		private string _name;

		private string _defaultValue;

		private string _value;

		private IPdfDocument _pdfDocument;

		private IDocumentId _documentId;

		private uint _objNum;

		/// <summary>
		/// Gets the collection of widget elements associated with the push button field.
		/// </summary>
		public List<IIronPdfAnnotationElement> Widgets
		{
			get => _widgets;
			protected set => _widgets = value;
		}

		public List<string> Values
		{
			get => _values;
			protected set => _values = value;
		}

		/// <summary>
		/// Gets or sets the default appearance of the push button field.
		/// Updates the PDF document when changed.
		/// </summary>
		public string DefaultAppearance
		{
			get
			{
				return this._defaultAppearance;
			}

			set
			{
				_defaultAppearance = value;
				if (DocumentId != null
				    && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the flags of the push button field; the push button flag is always included.
		/// Updates the PDF document when changed.
		/// </summary>
		public FormFlags Flags
		{
			// The PushButton flag is ORed into every read, so it can never be cleared; clearing it
			// in the setter only changes the stored value.
			get
			{
				return _flags | FormFlags.PushButton;
			}

			set
			{
				this._flags = value;
				if (DocumentId != null
				    && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		public string QuaddingText => EncodedStrings.Get(18824);

		/// <summary>
		/// Gets the partial name of the push button field.
		/// </summary>
		public string PartialName
		{
			get
			{
				return this._partialName;
			}

			protected set
			{
				this._partialName = value;
			}
		}

		/// <summary>
		/// Gets or sets the text quadding within the push button field.
		/// Updates the PDF document when changed.
		/// </summary>
		public int Quadding
		{
			get
			{
				return _quadding;
			}

			set
			{
				this._quadding = value;
				if (DocumentId != null
				    && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of the push button field.
		/// Updates the PDF document when changed.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}

			set
			{
				this._name = value;
				if (DocumentId != null
				    && PdfDocument != null)
				{
					PdfDocument.UpdateFormField(DocumentId, this);
				}
			}
		}

		public string TypeName => EncodedStrings.Get(18941);

		/// <summary>
		/// Goes through Flags, so the getter sees PushButton added and the setter stores it back
		/// along with ReadOnly.
		/// </summary>
		public bool IsReadOnly
		{
			get => Flags.HasFlag(FormFlags.ReadOnly);
			set
			{
				if (value)
				{
					Flags |= FormFlags.ReadOnly;
					return;
				}
				Flags &= ~FormFlags.ReadOnly;
			}
		}

		/// <summary>
		/// Gets or sets the default value of the push button field.
		/// </summary>
		public string DefaultValue
		{
			get
			{
				return this._defaultValue;
			}

			set
			{
				this._defaultValue = value;
			}
		}

		/// <summary>
		/// Gets the value of the push button field; assigning a value has no effect.
		/// </summary>
		public string Value
		{
			get
			{
				return this._value;
			}

			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the PDF document associated with this form field.
		/// Updates all widgets when set.
		/// </summary>
		public IPdfDocument PdfDocument
		{
			get => this._pdfDocument;
			set
			{
				_pdfDocument = value;
				// Widgets are given the same document so their own sync conditions match the
				// field's.
				foreach (IIronPdfAnnotationElement elem in Widgets)
				{
					((IIronPdfDocumentElement)elem).PdfDocument = value;
				}
			}
		}

		public IDocumentId DocumentId
		{
			get => this._documentId;
			set
			{
				_documentId = value;
				foreach (IIronPdfAnnotationElement elem in Widgets)
				{
					elem.DocumentId = value;
				}
			}
		}

		public uint ObjNum
		{
			get => _objNum;
			set => _objNum = value;
		}

		/// <summary>
		/// Position and page come from the first widget only; with no widgets getters return 0 or
		/// NaN and setters do nothing.
		/// </summary>
		public uint PageIndex
		{
			get
			{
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

		public FormFieldType Type => FormFieldType.PushButtonField;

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

		/// <summary>
		/// Push buttons reject appearance changes through this method; set DefaultAppearance
		/// directly instead.
		/// </summary>
		public void SetDefaultAppearance(string fontName, int fontSize, Color color)
		{
			throw new NotSupportedException(EncodedStrings.Get(18930));
		}

		private List<IIronPdfAnnotationElement> _widgets = new List<IIronPdfAnnotationElement>();

		private List<string> _values = new List<string>();

		private FormFlags _flags = FormFlags.PushButton;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:IronPdfFormFieldPushButton"/> class from an existing instance.
		/// </summary>
		internal IronPdfFormFieldPushButton(IIronPdfFormField pushButton)
		{
			Widgets = pushButton.Widgets.Select((IIronPdfAnnotationElement widget) => new IronPdfFormFieldDropdownAnnotation(widget)
			{
				PdfFormField = this
			}).Cast<IIronPdfAnnotationElement>().ToList();
			// The PdfDocument setter is used here, unlike the other copied values, so widget
			// copies are re-bound to the same document.
			PdfDocument = ((IIronPdfDocumentElement)pushButton).PdfDocument;
			_defaultAppearance = pushButton.DefaultAppearance;
			// Copying Flags reads the source getter, so a push-button source brings PushButton
			// along.
			_flags = pushButton.Flags;
			_name = pushButton.Name;
			_quadding = pushButton.Quadding;
			ObjNum = pushButton.ObjNum;
			DocumentId = pushButton.DocumentId;
			PartialName = pushButton.PartialName;
			_value = pushButton.Value;
		}

		/// <summary>
		/// Creates a new push button field with the specified document ID, object number, name, value and widgets.
		/// </summary>
		/// <param name="documentId">The unique identifier for the document</param>
		/// <param name="objNum">The object number in the PDF structure</param>
		/// <param name="partialName">The partial name of the push button field</param>
		/// <param name="value">The current value of the push button field</param>
		/// <param name="widgets">The widgets associated with this push button field</param>
		internal IronPdfFormFieldPushButton(IDocumentId documentId, uint objNum, string partialName, string value, IEnumerable<IIronPdfAnnotationElement> widgets)
		{
			_widgets = new List<IIronPdfAnnotationElement>();
			_values = new List<string>();
			_flags = FormFlags.PushButton;
			_documentId = documentId;
			ObjNum = objNum;
			_defaultAppearance = EncodedStrings.Get(18786);
			_name = partialName;
			PartialName = partialName;
			_value = value;
			Widgets.AddRange(widgets);
			Widgets.ForEach(delegate(IIronPdfAnnotationElement widget)
			{
				widget.PdfFormField = this;
				widget.DocumentId = documentId;
			});
		}

		/// <summary>
		/// Creates a new push button field with the specified position.
		/// </summary>
		/// <param name="name">The name of the push button field</param>
		/// <param name="pageIndex">The zero-based page index where the button should be placed</param>
		/// <param name="posX">The X position of the button in page coordinates</param>
		/// <param name="posY">The Y position of the button in page coordinates</param>
		/// <param name="width">The width of the button</param>
		/// <param name="height">The height of the button</param>
		public IronPdfFormFieldPushButton(string name, uint pageIndex, double posX, double posY, double width, double height)
		{
			// No document or id is set, so neither the field nor the widget syncs until they are
			// assigned.
			_defaultAppearance = EncodedStrings.Get(19111);
			_name = name;
			PartialName = name;
			IronPdfFormFieldDropdownAnnotation widget = new IronPdfFormFieldDropdownAnnotation
			{
				PageIndex = pageIndex,
				PosX = posX,
				PosY = posY,
				Width = width,
				Height = height,
				OnValue = EncodedStrings.Get(19083),
				Flags = AnnotationFlags.Print
			};
			widget.PdfFormField = this;
			Widgets.Add(widget);
		}
	}
}
