/*
 * Represents one widget annotation of a form field, holding its text, caption, style, state, page
 * and rectangle. Most setters store the value and then call xphwar.UpdateFormFieldAnnotation, but
 * only when the document id, the parent field (ronkxz) and the editor are all set. The parent,
 * editor and document id are plain stores with no side effect. The owning field relies on this
 * when it pushes its editor and document id down to each widget.
 */
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
	internal class ojvtsy : ojvttb, ojvtta, ojvttv, EvtaLiaware.IDocumentObject
	{
		private string text;

		private string caption;

		/// <summary>
		/// New widgets start with style ojvtzi.wdvcwd(7), cast to ojvtto.
		/// </summary>
		private ojvtto style = (ojvtto)ojvtzi.wdvcwd(7);

		private ojvtsz parentField;

		private System.Collections.Generic.List<string> options = new System.Collections.Generic.List<string>();

		private ojvttu formEditor;

		private double height;

		private uint objNum;

		private string state;

		private uint pageIndex;

		private EvtaLiaware.IPdfDocumentId pdfDocumentId;

		private double x;

		private double y;

		private double width;

		public string ronkxx
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
				if (PdfDocumentId != null && ronkxz != null && xphwar != null)
				{
					xphwar.UpdateFormFieldAnnotation(PdfDocumentId, ronkxz, this);
				}
			}
		}

		public string ronkyb
		{
			get
			{
				return caption;
			}
			set
			{
				caption = value;
				if (PdfDocumentId != null && ronkxz != null && xphwar != null)
				{
					xphwar.UpdateFormFieldAnnotation(PdfDocumentId, ronkxz, this);
				}
			}
		}

		public ojvtto ronkxy
		{
			get
			{
				return style;
			}
			set
			{
				style = value;
				if (PdfDocumentId != null && ronkxz != null && xphwar != null)
				{
					xphwar.UpdateFormFieldAnnotation(PdfDocumentId, ronkxz, this);
				}
			}
		}

		/// <summary>
		/// Until a parent is set, no setter here calls the editor, and ObjNum has nothing to fall
		/// back to.
		/// </summary>
		public ojvtsz ronkxz
		{
			get
			{
				return parentField;
			}
			set
			{
				parentField = value;
			}
		}

		public System.Collections.Generic.List<string> ronkxw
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

		public ojvttu xphwar
		{
			get
			{
				return formEditor;
			}
			set
			{
				formEditor = value;
			}
		}

		public double yyhgvn
		{
			get
			{
				return height;
			}
			set
			{
				height = value;
				if (PdfDocumentId != null && ronkxz != null && xphwar != null)
				{
					xphwar.UpdateFormFieldAnnotation(PdfDocumentId, ronkxz, this);
				}
			}
		}

		/// <summary>
		/// When the stored number is below ojvtzi.wdvcwd(1) and a parent is set, the getter returns
		/// the parent's ObjNum, so a widget without its own object number reports its field's
		/// number.
		/// </summary>
		public uint ObjNum
		{
			get
			{
				if (objNum < (uint)ojvtzi.wdvcwd(1) && ronkxz != null)
				{
					return ronkxz.ObjNum;
				}
				return objNum;
			}
			set
			{
				objNum = value;
			}
		}

		public string ronkya
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
				if (PdfDocumentId != null && ronkxz != null && xphwar != null)
				{
					xphwar.UpdateFormFieldAnnotation(PdfDocumentId, ronkxz, this);
				}
			}
		}

		public uint PageIndex
		{
			get
			{
				return pageIndex;
			}
			set
			{
				pageIndex = value;
				if (PdfDocumentId != null && ronkxz != null && xphwar != null)
				{
					xphwar.UpdateFormFieldAnnotation(PdfDocumentId, ronkxz, this);
				}
			}
		}

		public EvtaLiaware.IPdfDocumentId PdfDocumentId
		{
			get
			{
				return pdfDocumentId;
			}
			set
			{
				pdfDocumentId = value;
			}
		}

		public double yyhgvk
		{
			get
			{
				return x;
			}
			set
			{
				x = value;
				if (PdfDocumentId != null && ronkxz != null && xphwar != null)
				{
					xphwar.UpdateFormFieldAnnotation(PdfDocumentId, ronkxz, this);
				}
			}
		}

		public double yyhgvl
		{
			get
			{
				return y;
			}
			set
			{
				y = value;
				if (PdfDocumentId != null && ronkxz != null && xphwar != null)
				{
					xphwar.UpdateFormFieldAnnotation(PdfDocumentId, ronkxz, this);
				}
			}
		}

		public double yyhgvm
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
				if (PdfDocumentId != null && ronkxz != null && xphwar != null)
				{
					xphwar.UpdateFormFieldAnnotation(PdfDocumentId, ronkxz, this);
				}
			}
		}

		/// <summary>
		/// Leaves every field at its default except style. It is used by object initializers, whose
		/// property setters make no editor call until document id, parent and editor are all
		/// present.
		/// </summary>
		public ojvtsy()
		{
		}

		/// <summary>
		/// Writes backing fields directly, so no editor call fires while copying. ObjNum stores
		/// whatever source.ObjNum returns, which for an ojvtsy source may already be its parent's
		/// number. ronkxz keeps the source's parent unless the caller's initializer replaces it, as
		/// CopyAnnotation does.
		/// </summary>
		internal ojvtsy(ojvttb source)
		{
			style = source.ronkxy;
			text = source.ronkxx;
			ronkxw = source.ronkxw;
			xphwar = ((ojvttv)source).xphwar;
			ronkxz = source.ronkxz;
			ObjNum = source.ObjNum;
			state = source.ronkya;
			PdfDocumentId = source.PdfDocumentId;
			pageIndex = source.PageIndex;
			x = ((ojvtta)source).yyhgvk;
			y = ((ojvtta)source).yyhgvl;
			width = ((ojvtta)source).yyhgvm;
			height = ((ojvtta)source).yyhgvn;
			caption = source.ronkyb;
		}
	}
}
