/*
 * Models a form field whose flag word always reads with the bits ojvtzi.wdvcwd(41) set and whose
 * value is fixed once constructed. It owns widget annotations, keeps page, position and size on
 * the first of them, and pushes the editor and document id down to each annotation. Most setters
 * call xphwar.UpdateFormField once both the document id and the editor are set. The constructors
 * either wrap existing widgets, copy another field, or create one new widget.
 */
using System.Collections.Generic;
using System.Linq;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
	internal class ojvttf : ojvttd, ojvtsz, ojvttv, EvtaLiaware.IDocumentObject, ojvtta
	{
		private List<ojvttb> annotations = new List<ojvttb>();

		private List<string> options = new List<string>();

		private string fieldKind;

		/// <summary>
		/// Starts with the bits ojvtzi.wdvcwd(41); the xidgtb getter ORs them back in regardless of
		/// what is stored.
		/// </summary>
		private ojvttp flags = (ojvttp)ojvtzi.wdvcwd(41);

		private string originalName;

		private int index;

		private string name;

		private string label;

		private string fieldValue;

		private ojvttu formEditor;

		private EvtaLiaware.IPdfDocumentId pdfDocumentId;

		private uint objNum;

		private const string ImportIconScript = "event.target.buttonImportIcon();";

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

		public List<string> xidgsz
		{
			get
			{
				return options;
			}
			protected set
			{
				options = value;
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
		/// The getter ORs ojvtzi.wdvcwd(41) into the stored flags, so those bits read as set
		/// whatever value was assigned. The setter stores the raw value and notifies the editor
		/// when the field is attached.
		/// </summary>
		public ojvttp xidgtb
		{
			get
			{
				return (ojvttp)(((int)flags) | ojvtzi.wdvcwd(41));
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
				return ojvtzh.wdvcvz(40274);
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
				return ojvtzh.wdvcvz(40298);
			}
		}

		/// <summary>
		/// Sets or clears the bit ojvtzi.wdvcwd(1) by assigning xidgtb, so the update goes through
		/// that setter's editor call. A clear cannot remove bits that the getter forces on.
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
			}
		}

		/// <summary>
		/// Ignores assigned values, so fieldValue changes only in the constructors.
		/// </summary>
		public string xidgtk
		{
			get
			{
				return fieldValue;
			}
			set
			{
			}
		}

		/// <summary>
		/// Also stamps the editor on each current annotation through ojvttv.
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
		/// Reaches only annotations already in the list.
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
		/// the first annotation.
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

		public ojvttq xidgtj
		{
			get
			{
				return (ojvttq)ojvtzi.wdvcwd(8);
			}
		}

		/// <summary>
		/// Position and size follow the first-annotation rule: with no annotations the getters
		/// return ojvtzi.wdvcwg(37) and the setters do nothing.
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

		/// <summary>
		/// The copied annotations are assigned first. xphwar and PdfDocumentId are then set through
		/// their setters, so both values reach every copy. flags takes source.xidgtb, which for a
		/// source of this type already includes the forced bits.
		/// </summary>
		internal ojvttf(ojvtsz source)
		{
			xidgsy = source.xidgsy.Select(CopyAnnotation).Cast<ojvttb>().ToList();
			xphwar = ((ojvttv)source).xphwar;
			fieldKind = source.xidgta;
			flags = source.xidgtb;
			name = source.xidgtf;
			index = source.xidgte;
			ObjNum = source.ObjNum;
			PdfDocumentId = source.PdfDocumentId;
			xidgtd = source.xidgtd;
			fieldValue = source.xidgtk;
		}

		/// <summary>
		/// PdfDocumentId is set while the list is still empty, so the ForEach assigns the parent
		/// and document id to each widget explicitly. flags is set again to ojvtzi.wdvcwd(41), the
		/// same value as its initializer.
		/// </summary>
		internal ojvttf(EvtaLiaware.IPdfDocumentId documentId, uint objectNumber, string fieldName, string value, IEnumerable<ojvttb> widgets)
		{
			annotations = new List<ojvttb>();
			options = new List<string>();
			flags = (ojvttp)ojvtzi.wdvcwd(41);
			PdfDocumentId = documentId;
			ObjNum = objectNumber;
			fieldKind = ojvtzh.wdvcvz(40368);
			name = fieldName;
			xidgtd = fieldName;
			fieldValue = value;
			xidgsy.AddRange(widgets);
			xidgsy.ForEach(delegate(ojvttb f)
			{
				f.ronkxz = this;
				f.PdfDocumentId = documentId;
			});
		}

		/// <summary>
		/// Builds a detached field with one new widget carrying the caption ojvtzh.wdvcvz(40418)
		/// and the style ojvtzi.wdvcwd(7). No document id is set, so the initializer makes no
		/// editor calls. The value stays null.
		/// </summary>
		public ojvttf(string fieldName, uint pageIndex, double x, double y, double width, double height)
		{
			fieldKind = ojvtzh.wdvcvz(40400);
			name = fieldName;
			xidgtd = fieldName;
			xidgsy.Add(new ojvtsy
			{
				ronkxz = this,
				PageIndex = pageIndex,
				yyhgvk = x,
				yyhgvl = y,
				yyhgvm = width,
				yyhgvn = height,
				ronkyb = ojvtzh.wdvcvz(40418),
				ronkxy = (ojvtto)ojvtzi.wdvcwd(7)
			});
		}

		/// <summary>
		/// Copies one annotation and makes this field its parent. The copy constructor applies it
		/// to each source annotation.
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
