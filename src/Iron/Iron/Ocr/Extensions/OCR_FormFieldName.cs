/*
 * Models a text form field whose position lives in a list of widget elements, and mirrors its
 * edits back to a form document once it is attached. Boolean properties such as Multiline,
 * Password, DoNotSpellCheck, DoNotScroll, Comb and Required each stand for one bit of Flags. Their
 * setters assign through the Flags setter, so turning one on or off sends a single UpdateFormField
 * call when the field is attached. Name, FieldName and Ff behave in the same way, while V uses
 * SetFormFieldValue. Form and PdfDocumentId pass their values down to the current elements, and
 * the position properties delegate to the first element or report -1 when there is none.
 */
using EvtaLiaware;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal class OCR_FormFieldName : OCR_FormFieldNameBase, IFormField, IUpdateFormFields, IDocumentObject, IFormFieldPosition
	{
		private string _name;

		private BaseFormFieldFlags _flags;

		private string _originalFieldName;

		private int _ff;

		private string _fieldName;

		private string _t;

		private string _value;

		private IPdfFormDocument _form;

		private IPdfDocumentId _pdfDocumentId;

		private uint _objNum;

		/// <summary>
		/// Widgets of this field; the list exists from construction, so the AddRange and Add calls
		/// in the constructors never see null.
		/// </summary>
		private List<OCR_InteractiveFormElement> _elements = new List<OCR_InteractiveFormElement>();

		private List<string> _options = new List<string>();

		public List<OCR_InteractiveFormElement> Elements
		{
			get
			{
				return _elements;
			}
			protected set
			{
				_elements = value;
			}
		}

		public List<string> Options
		{
			get
			{
				return _options;
			}
			protected set
			{
				_options = value;
			}
		}

		public bool Multiline
		{
			get
			{
				return Flags.HasFlag(BaseFormFieldFlags.Multiline);
			}
			set
			{
				if (value)
				{
					// Sets only the Multiline bit and leaves the other flags as they were; routing
					// through Flags is what triggers the form update.
					Flags = (Flags | BaseFormFieldFlags.Multiline);
				}
				else
				{
					Flags = (Flags & ~BaseFormFieldFlags.Multiline);
				}
			}
		}

		public bool Password
		{
			get
			{
				return Flags.HasFlag(BaseFormFieldFlags.Password);
			}
			set
			{
				if (value)
				{
					Flags = (Flags | BaseFormFieldFlags.Password);
				}
				else
				{
					// Clearing uses AND with the complement: if Flags held Password and Comb, only
					// Comb remains.
					Flags = (Flags & ~BaseFormFieldFlags.Password);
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
				// Updates are sent only when both the document id and the form are present, so a
				// field built by the public constructor changes silently until it is attached.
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

		public bool DoNotSpellCheck
		{
			get
			{
				return Flags.HasFlag(BaseFormFieldFlags.DoNotSpellCheck);
			}
			set
			{
				if (value)
				{
					Flags = (Flags | BaseFormFieldFlags.DoNotSpellCheck);
				}
				else
				{
					Flags = (Flags & ~BaseFormFieldFlags.DoNotSpellCheck);
				}
			}
		}

		public bool DoNotScroll
		{
			get
			{
				return Flags.HasFlag(BaseFormFieldFlags.DoNotScroll);
			}
			set
			{
				if (value)
				{
					Flags = (Flags | BaseFormFieldFlags.DoNotScroll);
				}
				else
				{
					Flags = (Flags & ~BaseFormFieldFlags.DoNotScroll);
				}
			}
		}

		public bool Comb
		{
			get
			{
				return Flags.HasFlag(BaseFormFieldFlags.Comb);
			}
			set
			{
				if (value)
				{
					Flags = (Flags | BaseFormFieldFlags.Comb);
				}
				else
				{
					Flags = (Flags & ~BaseFormFieldFlags.Comb);
				}
			}
		}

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
					// This setter reads the backing field rather than the Flags property, but the
					// result is the same value.
					Flags = (_flags | BaseFormFieldFlags.Required);
				}
				else
				{
					Flags = (_flags & ~BaseFormFieldFlags.Required);
				}
			}
		}

		public string T
		{
			get
			{
				return _t;
			}
			set
			{
				_t = value;
			}
		}

		public OCR_FormFieldType Subtype => OCR_FormFieldType.Text;

		public string V
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
				if (PdfDocumentId != null && Form != null)
				{
					// The value goes through SetFormFieldValue instead of UpdateFormField, and
					// only while the field is attached.
					Form.SetFormFieldValue(PdfDocumentId, this, value);
				}
			}
		}

		public IPdfFormDocument Form
		{
			get
			{
				return _form;
			}
			set
			{
				_form = value;
				// Only elements already in the list receive the form; widgets added later are not
				// touched here.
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

		public string OriginalFieldName
		{
			get
			{
				return _originalFieldName;
			}
			protected set
			{
				_originalFieldName = value;
			}
		}

		public int PageIndex
		{
			get
			{
				// An empty element list reads as -1 for page and size alike, and the matching
				// setter does nothing.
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

		internal OCR_FormFieldName(IFormField source)
		{
			// Elements must be rebuilt before Form and PdfDocumentId are assigned below, because
			// those setters pass their values to the elements present at that moment.
			Elements = source.Elements.Select(CreateWidget).Cast<OCR_InteractiveFormElement>().ToList();
			// Uses the property setter, so each rebuilt widget also receives the source's form.
			Form = ((IUpdateFormFields)source).Form;
			_name = source.Name;
			_flags = source.Flags;
			_fieldName = source.FieldName;
			_ff = source.Ff;
			ObjNum = source.ObjNum;
			// Also uses the setter, so the rebuilt widgets share the document id; the fields after
			// this are written directly and send no update.
			PdfDocumentId = source.PdfDocumentId;
			OriginalFieldName = source.OriginalFieldName;
			_value = source.V;
		}

		/// <summary>
		/// Builds a field from document data: Form stays null, so the setters send nothing until a
		/// form is assigned. Name gets a fixed placeholder instead of being left null.
		/// </summary>
		internal OCR_FormFieldName(IPdfDocumentId pdfDocId, uint objNum, string fieldName, string value, IEnumerable<OCR_InteractiveFormElement> eles)
		{
			_pdfDocumentId = pdfDocId;
			ObjNum = objNum;
			_name = "DEFAULT_FIELD_NAME";
			_fieldName = fieldName;
			OriginalFieldName = fieldName;
			_value = value;
			Elements.AddRange(eles);
			// Each supplied element is re-parented to this field and given the same document id.
			Elements.ForEach(element =>
			{
				element.Parent = this;
				element.PdfDocumentId = pdfDocId;
			});
		}

		/// <summary>
		/// Creates a detached field with one widget placed from the arguments and an initial value.
		/// With no form or document id, later edits stay local until the field is attached.
		/// </summary>
		public OCR_FormFieldName(string nm, string value, int pageIndex, double height, double left, double top, double width)
		{
			_name = "NEW_FIELD_NAME";
			_fieldName = nm;
			OriginalFieldName = nm;
			_value = value;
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
