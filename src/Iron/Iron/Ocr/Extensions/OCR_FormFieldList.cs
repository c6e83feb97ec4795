/*
 * Models a form field whose position lives in a list of widget elements, and mirrors edits back to
 * a form document once one is attached. The Name, Flags, FieldName, Ff and Required setters store
 * the new value and then call Form.UpdateFormField, while V goes through Form.SetFormFieldValue.
 * All of these calls happen only when both PdfDocumentId and Form are non-null. Setting Form or
 * PdfDocumentId passes the new value down to every current element. The position properties
 * delegate to the first element, so a field with no elements reports -1.
 */
using EvtaLiaware;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal class OCR_FormFieldList : OCR_FormFieldNameBase, IFormField, IUpdateFormFields, IDocumentObject, IFormFieldPosition
	{
		/// <summary>
		/// Null until assigned; while null, no setter calls back into a form document.
		/// </summary>
		private IPdfFormDocument _form;

		private IPdfDocumentId _pdfDocumentId;

		private string _name;

		private BaseFormFieldFlags _flags;

		private int _ff;

		private string _fieldName;

		private string _T;

		private string _v;

		/// <summary>
		/// Widgets of this field: the position properties use only the first entry, and the Form
		/// and PdfDocumentId setters reach every entry present at that moment.
		/// </summary>
		public List<OCR_InteractiveFormElement> Elements { get; protected set; } = new List<OCR_InteractiveFormElement>();

		public List<string> Options { get; protected set; } = new List<string>();

		public IPdfFormDocument Form
		{
			get
			{
				return _form;
			}
			set
			{
				_form = value;
				// Only elements already in the list are updated, so widgets added later keep
				// whatever form they had.
				foreach (OCR_InteractiveFormElement element in Elements)
				{
					((IUpdateFormFields)element).Form = value;
				}
			}
		}

		public IPdfDocumentId PdfDocumentId
		{
			get
			{
				return _pdfDocumentId;
			}
			set
			{
				_pdfDocumentId = value;
				foreach (OCR_InteractiveFormElement element in Elements)
				{
					element.PdfDocumentId = value;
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
				// Both checks are needed because UpdateFormField takes the document id and the
				// form together; a field from the public constructor has neither, so its edits
				// stay local.
				if (PdfDocumentId != null && Form != null)
				{
					Form.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		public BaseFormFieldFlags Flags
		{
			get
			{
				return _flags;
			}
			set
			{
				_flags = value;
				if (PdfDocumentId != null && Form != null)
				{
					Form.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		public string Ft => "Button";

		public string OriginalFieldName { get; protected set; }

		public string FieldName
		{
			get
			{
				return _fieldName;
			}
			set
			{
				_fieldName = value;
				if (PdfDocumentId != null && Form != null)
				{
					Form.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		public int Ff
		{
			get
			{
				return _ff;
			}
			set
			{
				_ff = value;
				if (PdfDocumentId != null && Form != null)
				{
					Form.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		public string TU => "TU";

		public bool Required
		{
			get
			{
				return Flags.HasFlag(BaseFormFieldFlags.Required);
			}
			set
			{
				if (value)
				{
					// Only the Required bit is toggled: if Flags holds Required plus another bit,
					// clearing leaves the other bit set. The assignment goes through the Flags
					// setter, which does its own update check.
					Flags = (_flags | BaseFormFieldFlags.Required);
				}
				else
				{
					Flags = (_flags & ~BaseFormFieldFlags.Required);
				}
				if (PdfDocumentId != null && Form != null)
				{
					Form.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		public string T
		{
			get
			{
				return _T;
			}
			set
			{
				_T = value;
			}
		}

		public OCR_FormFieldType Subtype => OCR_FormFieldType.Signature;

		public string V
		{
			get
			{
				return _v;
			}
			set
			{
				_v = value;
				if (PdfDocumentId != null && Form != null)
				{
					// Values are sent through SetFormFieldValue rather than UpdateFormField, still
					// only when the field is attached.
					Form.SetFormFieldValue(PdfDocumentId, this, value);
				}
			}
		}

		public uint ObjNum { get; set; }

		public int PageIndex
		{
			get
			{
				// With an empty element list, page and size all read as -1 and every position
				// setter does nothing; with two widgets only the first is read or moved.
				if (Elements.Count == 0)
				{
					return -1;
				}
				return ((IFormFieldPosition)Elements.First()).PageIndex;
			}
			set
			{
				if (Elements.Count != 0)
				{
					((IFormFieldPosition)Elements.First()).PageIndex = value;
				}
			}
		}

		public double Height
		{
			get
			{
				if (Elements.Count == 0)
				{
					return -1.0;
				}
				return ((IFormFieldPosition)Elements.First()).Height;
			}
			set
			{
				if (Elements.Count != 0)
				{
					((IFormFieldPosition)Elements.First()).Height = value;
				}
			}
		}

		public double Left
		{
			get
			{
				if (Elements.Count == 0)
				{
					return -1.0;
				}
				return ((IFormFieldPosition)Elements.First()).Left;
			}
			set
			{
				if (Elements.Count != 0)
				{
					((IFormFieldPosition)Elements.First()).Left = value;
				}
			}
		}

		public double Top
		{
			get
			{
				if (Elements.Count == 0)
				{
					return -1.0;
				}
				return ((IFormFieldPosition)Elements.First()).Top;
			}
			set
			{
				if (Elements.Count != 0)
				{
					((IFormFieldPosition)Elements.First()).Top = value;
				}
			}
		}

		public double Width
		{
			get
			{
				if (Elements.Count == 0)
				{
					return -1.0;
				}
				return ((IFormFieldPosition)Elements.First()).Width;
			}
			set
			{
				if (Elements.Count != 0)
				{
					((IFormFieldPosition)Elements.First()).Width = value;
				}
			}
		}

		internal OCR_FormFieldList(IFormField source)
		{
			// Copies another field: each source element is rebuilt by CreateWidget, and the
			// remaining state is written to backing fields, so no update is sent and the rebuilt
			// widgets do not receive the form or document id here.
			Elements = source.Elements.Select(CreateWidget).Cast<OCR_InteractiveFormElement>().ToList();
			_form = ((IUpdateFormFields)source).Form;
			_name = source.Name;
			_flags = source.Flags;
			_ff = source.Ff;
			_fieldName = source.FieldName;
			ObjNum = source.ObjNum;
			_pdfDocumentId = source.PdfDocumentId;
			OriginalFieldName = source.OriginalFieldName;
			_v = source.V;
		}

		/// <summary>
		/// Form stays null, so the setters send nothing until a form is assigned, even though the
		/// document id is already set on the field and its elements.
		/// </summary>
		internal OCR_FormFieldList(IPdfDocumentId pdfDocId, uint objNum, string fieldName, string value, IEnumerable<OCR_InteractiveFormElement> eles)
		{
			_pdfDocumentId = pdfDocId;
			ObjNum = objNum;
			_fieldName = fieldName;
			OriginalFieldName = fieldName;
			_v = value;
			Elements.AddRange(eles);
			// Each supplied element is re-parented to this field and given the same document id.
			Elements.ForEach(element =>
			{
				element.Parent = this;
				element.PdfDocumentId = pdfDocId;
			});
		}

		/// <summary>
		/// Builds a detached field with exactly one widget placed from the arguments; with no form
		/// or document id, later edits send nothing.
		/// </summary>
		public OCR_FormFieldList(string nm, int pageIndex, double height, double left, double top, double width)
		{
			_fieldName = nm;
			OriginalFieldName = nm;
			OCR_FormWidget widget = new OCR_FormWidget
			{
				PageIndex = pageIndex,
				Height = height,
				Left = left,
				Top = top,
				Width = width
			};
			widget.Parent = this;
			Elements.Add(widget);
		}

		/// <summary>
		/// Creates a new OCR_FormWidget from the given element and makes this field its Parent, so
		/// the rebuilt elements belong to the new field.
		/// </summary>
		private OCR_FormWidget CreateWidget(OCR_InteractiveFormElement widget)
		{
			return new OCR_FormWidget(widget)
			{
				Parent = this
			};
		}
	}
}
