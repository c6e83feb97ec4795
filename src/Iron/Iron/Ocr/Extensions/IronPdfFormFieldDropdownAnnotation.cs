using System.Collections.Generic;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// Represents a widget annotation element of a form field in PDF documents.
	/// </summary>
	internal class IronPdfFormFieldDropdownAnnotation : IIronPdfAnnotationElement, IIronPdfAnnotation, IIronPdfDocumentElement, IDocumentObject
	{
		/// <summary>
		/// A widget syncs only when DocumentId, PdfFormField and PdfDocument are all set; otherwise
		/// setters just store the value.
		/// </summary>
		private string _caption;

		private string _onValue;

		private IIronPdfFormField _pdfFormField;

		private IPdfDocument _pdfDocument;

		private double _height;

		private uint _objNum;

		private string _fullyQualifiedName;

		private uint _pageIndex;

		private IDocumentId _documentId;

		private double _posX;

		private double _posY;

		private double _width;

		/// <summary>
		/// New widgets start with only the Print flag.
		/// </summary>
		private AnnotationFlags _flags = AnnotationFlags.Print;

		private List<string> _states = new List<string>();

		/// <summary>
		/// Gets or sets the caption text for the widget.
		/// </summary>
		public string Caption
		{
			get
			{
				return _caption;
			}
			set
			{
				_caption = value;
				if (DocumentId != null && PdfFormField != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormFieldAnnotation(DocumentId, PdfFormField, this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the on-value associated with this widget.
		/// </summary>
		public string OnValue
		{
			get
			{
				return _onValue;
			}
			set
			{
				_onValue = value;
				if (DocumentId != null && PdfFormField != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormFieldAnnotation(DocumentId, PdfFormField, this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the annotation flags of the widget.
		/// </summary>
		public AnnotationFlags Flags
		{
			get
			{
				return _flags;
			}
			set
			{
				_flags = value;
				if (DocumentId != null && PdfFormField != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormFieldAnnotation(DocumentId, PdfFormField, this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the PDF form field associated with this widget.
		/// </summary>
		public IIronPdfFormField PdfFormField
		{
			// Assigning the owner does not sync the document.
			get
			{
				return _pdfFormField;
			}
			set
			{
				_pdfFormField = value;
			}
		}

		/// <summary>
		/// Gets the states of the widget.
		/// </summary>
		public List<string> States
		{
			get
			{
				return _states;
			}
			protected set
			{
				_states = value;
			}
		}

		/// <summary>
		/// Gets or sets the reference to the PDF document.
		/// </summary>
		public IPdfDocument PdfDocument
		{
			get
			{
				return _pdfDocument;
			}
			set
			{
				_pdfDocument = value;
			}
		}

		/// <summary>
		/// Gets or sets the height of the widget.
		/// </summary>
		public double Height
		{
			get
			{
				return _height;
			}
			set
			{
				_height = value;
				if (DocumentId != null && PdfFormField != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormFieldAnnotation(DocumentId, PdfFormField, this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the object number; falls back to the owning field's object number when unset.
		/// </summary>
		public uint ObjNum
		{
			// An object number of 0 means unset and falls back to the owning field's number; with
			// no owner it stays 0.
			get
			{
				if (_objNum < 1 && PdfFormField != null)
				{
					return PdfFormField.ObjNum;
				}
				return _objNum;
			}
			set
			{
				_objNum = value;
			}
		}

		/// <summary>
		/// Gets or sets the annotation-specific fully qualified name.
		/// </summary>
		public string FullyQualifiedName
		{
			get
			{
				return _fullyQualifiedName;
			}
			set
			{
				_fullyQualifiedName = value;
				if (DocumentId != null && PdfFormField != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormFieldAnnotation(DocumentId, PdfFormField, this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the zero-based page index of the widget.
		/// </summary>
		public uint PageIndex
		{
			get
			{
				return _pageIndex;
			}
			set
			{
				_pageIndex = value;
				if (DocumentId != null && PdfFormField != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormFieldAnnotation(DocumentId, PdfFormField, this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the document identifier.
		/// </summary>
		public IDocumentId DocumentId
		{
			// Assigning the id or the document does not sync, so re-binding a widget never writes
			// to the document on its own.
			get
			{
				return _documentId;
			}
			set
			{
				_documentId = value;
			}
		}

		/// <summary>
		/// Gets or sets the X position of the widget.
		/// </summary>
		public double PosX
		{
			get
			{
				return _posX;
			}
			set
			{
				_posX = value;
				if (DocumentId != null && PdfFormField != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormFieldAnnotation(DocumentId, PdfFormField, this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Y position of the widget.
		/// </summary>
		public double PosY
		{
			get
			{
				return _posY;
			}
			set
			{
				_posY = value;
				if (DocumentId != null && PdfFormField != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormFieldAnnotation(DocumentId, PdfFormField, this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the width of the widget.
		/// </summary>
		public double Width
		{
			get
			{
				return _width;
			}
			set
			{
				_width = value;
				if (DocumentId != null && PdfFormField != null && PdfDocument != null)
				{
					PdfDocument.UpdateFormFieldAnnotation(DocumentId, PdfFormField, this);
				}
			}
		}

		public IronPdfFormFieldDropdownAnnotation()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:IronPdfFormFieldDropdownAnnotation" /> class from an existing instance.
		/// </summary>
		internal IronPdfFormFieldDropdownAnnotation(IIronPdfAnnotationElement widget)
		{
			// Backing fields are written directly, so copying never pushes an update to the
			// document.
			_flags = widget.Flags;
			_caption = widget.Caption;
			States = widget.States;
			PdfDocument = ((IIronPdfDocumentElement)widget).PdfDocument;
			PdfFormField = widget.PdfFormField;
			ObjNum = widget.ObjNum;
			_fullyQualifiedName = widget.FullyQualifiedName;
			DocumentId = widget.DocumentId;
			_pageIndex = widget.PageIndex;
			_posX = ((IIronPdfAnnotation)widget).PosX;
			_posY = ((IIronPdfAnnotation)widget).PosY;
			_width = ((IIronPdfAnnotation)widget).Width;
			_height = ((IIronPdfAnnotation)widget).Height;
			_onValue = widget.OnValue;
		}
	}
}
