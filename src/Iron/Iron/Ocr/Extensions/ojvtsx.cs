/*
 * Models a form field that owns a list of widget annotations and mirrors its edits into a document
 * through an editor object. Property setters store the new value and, once both PdfDocumentId and
 * xphwar are set, pass the whole field to xphwar.UpdateFormField, or to SetFormFieldValue for the
 * value. Page, position and size are read from and written to the first annotation. Assigning the
 * editor or document id pushes the same object down to every current annotation. The constructors
 * write backing fields directly, so building or copying an instance makes no editor call.
 */
using System.Collections.Generic;
using System.Linq;

namespace Iron.Ocr.Extensions
{
	internal class ojvtsx : ojvttd, ojvtsz, ojvttv, EvtaLiaware.IDocumentObject, ojvtta
	{
		/// <summary>
		/// Widget annotations of this field. The first entry supplies PageIndex, position and size;
		/// with an empty list those getters return defaults and their setters do nothing.
		/// </summary>
		private List<ojvttb> annotations = new List<ojvttb>();

		private ojvttu formEditor;

		private EvtaLiaware.IPdfDocumentId pdfDocumentId;

		private List<string> options = new List<string>();

		private string fieldKind;

		private ojvttp flags;

		private string originalName;

		private int index;

		private string name;

		private uint objNum;

		private string label;

		private string fieldValue;

		public List<ojvttb> xidgsy
		{
			get
			{
				return annotations;
			}
			protected set
			{
				annotations = value;
			}
		}

		/// <summary>
		/// Sets the bit by OR-ing ojvtzi.wdvcwd(42) into xidgtb and clears it by AND-ing with
		/// ojvtzi.wdvcwd(1111). Both paths assign through the xidgtb setter, so an attached field
		/// reports the change to the editor.
		/// </summary>
		public bool kylydz
		{
			get
			{
				return xidgtb.HasFlag((ojvttp)ojvtzi.wdvcwd(42));
			}
			set
			{
				if (value)
				{
					xidgtb = (ojvttp)(((int)xidgtb) | ojvtzi.wdvcwd(42));
				}
				else
				{
					xidgtb = (ojvttp)(((int)xidgtb) & ojvtzi.wdvcwd(1111));
				}
			}
		}

		/// <summary>
		/// Same set and clear pattern as kylydz, using the bit ojvtzi.wdvcwd(45) and the clear mask
		/// ojvtzi.wdvcwd(1112).
		/// </summary>
		public bool kylyea
		{
			get
			{
				return xidgtb.HasFlag((ojvttp)ojvtzi.wdvcwd(45));
			}
			set
			{
				if (value)
				{
					xidgtb = (ojvttp)(((int)xidgtb) | ojvtzi.wdvcwd(45));
				}
				else
				{
					xidgtb = (ojvttp)(((int)xidgtb) & ojvtzi.wdvcwd(1112));
				}
			}
		}

		/// <summary>
		/// Also stamps the editor on each current annotation through ojvttv, so widget edits reach
		/// the same editor. Annotations added later keep whatever editor they already had.
		/// </summary>
		public ojvttu xphwar
		{
			get
			{
				return formEditor;
			}
			set
			{
				formEditor = value;
				foreach (ojvttb item in xidgsy)
				{
					((ojvttv)item).xphwar = value;
				}
			}
		}

		/// <summary>
		/// Propagates the id only to annotations already in the list. The widget-wrapping
		/// constructor sets the id inside its own loop for that reason.
		/// </summary>
		public EvtaLiaware.IPdfDocumentId PdfDocumentId
		{
			get
			{
				return pdfDocumentId;
			}
			set
			{
				pdfDocumentId = value;
				foreach (ojvttb item in xidgsy)
				{
					item.PdfDocumentId = value;
				}
			}
		}

		/// <summary>
		/// Keeps the caller's list reference instead of copying its items, so later edits to that
		/// list show up here without any editor call.
		/// </summary>
		public List<string> xidgsz
		{
			get
			{
				return options;
			}
			set
			{
				options = value;
				if (PdfDocumentId != null && xphwar != null)
				{
					xphwar.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		public string xidgta
		{
			get
			{
				return fieldKind;
			}
			set
			{
				fieldKind = value;
				if (PdfDocumentId != null && xphwar != null)
				{
					xphwar.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		/// <summary>
		/// Same set and clear pattern as kylydz, using the bit ojvtzi.wdvcwd(40) and the clear mask
		/// ojvtzi.wdvcwd(1113).
		/// </summary>
		public bool kylyeb
		{
			get
			{
				return xidgtb.HasFlag((ojvttp)ojvtzi.wdvcwd(40));
			}
			set
			{
				if (value)
				{
					xidgtb = (ojvttp)(((int)xidgtb) | ojvtzi.wdvcwd(40));
				}
				else
				{
					xidgtb = (ojvttp)(((int)xidgtb) & ojvtzi.wdvcwd(1113));
				}
			}
		}

		public ojvttp xidgtb
		{
			get
			{
				return flags;
			}
			set
			{
				flags = value;
				if (PdfDocumentId != null && xphwar != null)
				{
					xphwar.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		public string xidgtc
		{
			get
			{
				return ojvtzh.wdvcvz(40143);
			}
		}

		public string xidgtd
		{
			get
			{
				return originalName;
			}
			protected set
			{
				originalName = value;
			}
		}

		public int xidgte
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
				if (PdfDocumentId != null && xphwar != null)
				{
					xphwar.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		/// <summary>
		/// Height is delegated to the first annotation. With no annotations the getter returns
		/// ojvtzi.wdvcwg(37) and an assignment is dropped.
		/// </summary>
		public double yyhgvn
		{
			get
			{
				if (xidgsy.Count == 0)
				{
					return ojvtzi.wdvcwg(37);
				}
				return ((ojvtta)annotations.First()).yyhgvn;
			}
			set
			{
				if (xidgsy.Count != 0)
				{
					((ojvtta)annotations.First()).yyhgvn = value;
				}
			}
		}

		public string xidgtf
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
				if (PdfDocumentId != null && xphwar != null)
				{
					xphwar.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		public string xidgti
		{
			get
			{
				return ojvtzh.wdvcvz(40180);
			}
		}

		public uint ObjNum
		{
			get
			{
				return objNum;
			}
			set
			{
				objNum = value;
			}
		}

		/// <summary>
		/// With no annotations the getter returns ojvtzi.wdvcwd(0) cast to uint. A set changes only
		/// the first annotation's page.
		/// </summary>
		public uint PageIndex
		{
			get
			{
				if (xidgsy.Count == 0)
				{
					return (uint)ojvtzi.wdvcwd(0);
				}
				return xidgsy.First().PageIndex;
			}
			set
			{
				if (xidgsy.Count != 0)
				{
					xidgsy.First().PageIndex = value;
				}
			}
		}

		/// <summary>
		/// Toggles the bit ojvtzi.wdvcwd(1), clearing it with the mask ojvtzi.wdvcwd(18). The
		/// change goes through the xidgtb setter and is then followed by its own editor update when
		/// the field is attached.
		/// </summary>
		public bool xidgtg
		{
			get
			{
				return xidgtb.HasFlag((ojvttp)ojvtzi.wdvcwd(1));
			}
			set
			{
				if (value)
				{
					xidgtb = (ojvttp)(((int)xidgtb) | ojvtzi.wdvcwd(1));
				}
				else
				{
					xidgtb = (ojvttp)(((int)xidgtb) & ojvtzi.wdvcwd(18));
				}
				if (PdfDocumentId != null && xphwar != null)
				{
					xphwar.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		public string xidgth
		{
			get
			{
				return label;
			}
			set
			{
				label = value;
				if (PdfDocumentId != null && xphwar != null)
				{
					xphwar.UpdateFormField(PdfDocumentId, this);
				}
			}
		}

		public ojvttq xidgtj
		{
			get
			{
				return (ojvttq)ojvtzi.wdvcwd(7);
			}
		}

		/// <summary>
		/// Follows the same first-annotation rule as yyhgvn, for the annotation's yyhgvk.
		/// </summary>
		public double yyhgvk
		{
			get
			{
				if (xidgsy.Count == 0)
				{
					return ojvtzi.wdvcwg(37);
				}
				return ((ojvtta)annotations.First()).yyhgvk;
			}
			set
			{
				if (xidgsy.Count != 0)
				{
					((ojvtta)annotations.First()).yyhgvk = value;
				}
			}
		}

		public double yyhgvl
		{
			get
			{
				if (xidgsy.Count == 0)
				{
					return ojvtzi.wdvcwg(37);
				}
				return ((ojvtta)annotations.First()).yyhgvl;
			}
			set
			{
				if (xidgsy.Count != 0)
				{
					((ojvtta)annotations.First()).yyhgvl = value;
				}
			}
		}

		public double yyhgvm
		{
			get
			{
				if (xidgsy.Count == 0)
				{
					return ojvtzi.wdvcwg(37);
				}
				return ((ojvtta)annotations.First()).yyhgvm;
			}
			set
			{
				if (xidgsy.Count != 0)
				{
					((ojvtta)annotations.First()).yyhgvm = value;
				}
			}
		}

		/// <summary>
		/// Reports the change through SetFormFieldValue, passing the new value explicitly, rather
		/// than through UpdateFormField.
		/// </summary>
		public string xidgtk
		{
			get
			{
				return fieldValue;
			}
			set
			{
				fieldValue = value;
				if (PdfDocumentId != null && xphwar != null)
				{
					xphwar.SetFormFieldValue(PdfDocumentId, this, value);
				}
			}
		}

		/// <summary>
		/// The annotation list is replaced first with ojvtsy copies whose parent is this object, so
		/// the later PdfDocumentId assignment reaches those copies. Options are added item by item
		/// into this field's own list, so the two fields do not share a list.
		/// </summary>
		internal ojvtsx(ojvtsz source)
		{
			xidgsy = source.xidgsy.Select(CopyAnnotation).Cast<ojvttb>().ToList();
			options.AddRange(source.xidgsz);
			formEditor = ((ojvttv)source).xphwar;
			fieldKind = source.xidgta;
			flags = source.xidgtb;
			name = source.xidgtf;
			ObjNum = source.ObjNum;
			PdfDocumentId = source.PdfDocumentId;
			xidgtd = source.xidgtd;
			fieldValue = source.xidgtk;
		}

		/// <summary>
		/// PdfDocumentId is assigned while the list is still empty, so its propagation loop reaches
		/// nothing. The ForEach afterwards sets each widget's parent and document id itself. Flags
		/// start at ojvtzi.wdvcwd(40).
		/// </summary>
		internal ojvtsx(EvtaLiaware.IPdfDocumentId documentId, uint objectNumber, string fieldName, string value, IEnumerable<string> choices, IEnumerable<ojvttb> widgets)
		{
			annotations = new List<ojvttb>();
			options = new List<string>();
			PdfDocumentId = documentId;
			ObjNum = objectNumber;
			fieldKind = ojvtzh.wdvcvz(40185);
			name = fieldName;
			xidgtd = fieldName;
			fieldValue = value;
			flags = (ojvttp)ojvtzi.wdvcwd(40);
			options.AddRange(choices);
			xidgsy.AddRange(widgets);
			xidgsy.ForEach(delegate(ojvttb f)
			{
				f.ronkxz = this;
				f.PdfDocumentId = documentId;
			});
		}

		/// <summary>
		/// Creates one ojvtsy widget at the given page and rectangle. No document id or editor is
		/// set, so the widget setters in the initializer make no editor calls. The field stays
		/// detached until PdfDocumentId and xphwar are assigned.
		/// </summary>
		public ojvtsx(string fieldName, string value, uint pageIndex, double x, double y, double width, double height, IEnumerable<string> choices)
		{
			fieldKind = ojvtzh.wdvcvz(40173);
			name = fieldName;
			xidgtd = fieldName;
			fieldValue = value;
			flags = (ojvttp)ojvtzi.wdvcwd(40);
			xidgsy.Add(new ojvtsy
			{
				ronkxz = this,
				PageIndex = pageIndex,
				yyhgvk = x,
				yyhgvl = y,
				yyhgvm = width,
				yyhgvn = height
			});
			options.AddRange(choices);
		}

		/// <summary>
		/// Copies one annotation and reparents the copy to this field. The initializer's ronkxz
		/// overrides the parent taken from the source.
		/// </summary>
		private ojvtsy CopyAnnotation(ojvttb source)
		{
			return new ojvtsy(source)
			{
				ronkxz = this
			};
		}
	}
}
