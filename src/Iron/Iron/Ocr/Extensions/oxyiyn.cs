/*
 * Holds a text object's page index, colours, font, contents, box and transform, and moves them to
 * and from a native struct. One constructor copies another text object, and one reads an unmanaged
 * struct. GetPointer writes the current properties into unmanaged memory and records what it
 * allocated. DeletePointer frees that memory, and it runs before every GetPointer, on Dispose and
 * from the finalizer. Each new pointer therefore frees the one returned before it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions;

internal partial class oxyiyn : oxyiyu, oxyixx, IDocumentObject, IDocumentTextObject, IBoundedDocumentObject, IBounded, ITransformable, IColored, ICloneable, IJsonSerializable, IMarshalableStruct, IDisposable
{
	/// <summary>
	/// Address of the struct last written by GetPointer. DeletePointer frees it and sets it back to
	/// zero.
	/// </summary>
	private nint pointer = IntPtr.Zero;

	/// <summary>
	/// Set when the caller supplied the buffer to GetPointer, in which case DeletePointer frees the
	/// contents string and font but not the block itself.
	/// </summary>
	private bool isExternalBuffer;

	/// <summary>
	/// Copy of the struct last written, kept so DeletePointer can reach the contents string pointer
	/// and the mvtgbs field.
	/// </summary>
	private oxyiym nativeStruct;

	/// <summary>
	/// Font wrapper built by GetPointer, whose fjspwu is called when the native copy is freed.
	/// </summary>
	private oxyjad nativeFont;

	private oxyizw parent;

	private IDocumentId documentId;

	private uint objNum;

	private uint pageIndex;

	private RectangleF boundingBox = RectangleF.Empty;

	private PointF scale = PointF.Empty;

	private PointF translate = PointF.Empty;

	private double rotation;

	private MatrixStruct matrix = new MatrixStruct();

	private Color fillColor = Color.Black;

	private Color strokeColor = Color.Black;

	private float fontSize = oxyjch.gvdrlm(16);

	private bool isBold;

	private bool isItalic;

	private IDocumentFontObject font = new oxyiyp();

	private TextRenderModes renderMode = unchecked((TextRenderModes)(-1));

	private string contents = "";

	private int contentStart;

	/// <summary>
	/// Every conversion calls GetPointer, which allocates a new block and frees the previous one,
	/// so a pointer from an earlier conversion must no longer be used.
	/// </summary>
	public static implicit operator nint(oxyiyn settings)
	{
		return settings.GetPointer();
	}

	public oxyizw usqkvg
	{
		get
		{
			return parent;
		}
		set
		{
			parent = value;
		}
	}

	public IDocumentId DocumentId
	{
		get
		{
			return documentId;
		}
		set
		{
			documentId = value;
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

	public uint PageIndex
	{
		get
		{
			return pageIndex;
		}
		set
		{
			pageIndex = value;
		}
	}

	public RectangleF BoundingBox
	{
		get
		{
			return boundingBox;
		}
		set
		{
			boundingBox = value;
		}
	}

	public PointF Scale
	{
		get
		{
			return scale;
		}
		set
		{
			scale = value;
		}
	}

	public PointF Translate
	{
		get
		{
			return translate;
		}
		set
		{
			translate = value;
		}
	}

	public double Rotation
	{
		get
		{
			return rotation;
		}
		set
		{
			rotation = value;
		}
	}

	public MatrixStruct Matrix
	{
		get
		{
			return matrix;
		}
		set
		{
			matrix = value;
		}
	}

	public Color FillColor
	{
		get
		{
			return fillColor;
		}
		set
		{
			fillColor = value;
		}
	}

	public Color StrokeColor
	{
		get
		{
			return strokeColor;
		}
		set
		{
			strokeColor = value;
		}
	}

	public float FontSize
	{
		get
		{
			return fontSize;
		}
		set
		{
			fontSize = value;
		}
	}

	public bool IsBold
	{
		get
		{
			return isBold;
		}
		set
		{
			isBold = value;
		}
	}

	public bool IsItalic
	{
		get
		{
			return isItalic;
		}
		set
		{
			isItalic = value;
		}
	}

	public IDocumentFontObject Font
	{
		get
		{
			return font;
		}
		set
		{
			font = value;
		}
	}

	public TextRenderModes RenderMode
	{
		get
		{
			return renderMode;
		}
		set
		{
			renderMode = value;
		}
	}

	public string Contents
	{
		get
		{
			return contents;
		}
		set
		{
			contents = value;
		}
	}

	public int ContentStart
	{
		get
		{
			return contentStart;
		}
		set
		{
			contentStart = value;
		}
	}

	/// <summary>
	/// Copies values from any text object. Font is shared by reference, and usqkvg, IsBold and
	/// IsItalic are not copied.
	/// </summary>
	internal oxyiyn(IDocumentTextObject source)
	{
		DocumentId = source.DocumentId;
		ObjNum = source.ObjNum;
		ContentStart = source.ContentStart;
		Contents = source.Contents;
		FillColor = source.FillColor;
		StrokeColor = source.StrokeColor;
		RenderMode = source.RenderMode;
		FontSize = source.FontSize;
		Font = source.Font;
		PageIndex = source.PageIndex;
		Scale = source.Scale;
		Translate = source.Translate;
		Rotation = source.Rotation;
		BoundingBox = source.BoundingBox;
		Matrix = source.Matrix;
	}

	internal oxyiyn()
	{
	}

	internal oxyiyn(IDocumentId documentId, nint structPointer)
	{
		// Reads a text struct that native code wrote at structPointer.
		oxyiym data = Marshal.PtrToStructure<oxyiym>(structPointer);
		PageIndex = data.mvtgao;
		ContentStart = data.mvtgaq;
		Contents = StringMarshaler.PointerToString(data.mvtgas);
		// FromArgb takes alpha first, so mvtgbk is alpha, matching the order GetPointer writes
		// (mvtgbk = A).
		FillColor = Color.FromArgb((int)data.mvtgbk, (int)data.mvtgbh, (int)data.mvtgbi, (int)data.mvtgbj);
		StrokeColor = Color.FromArgb((int)data.mvtgbo, (int)data.mvtgbl, (int)data.mvtgbm, (int)data.mvtgbn);
		FontSize = data.mvtgbq;
		ObjNum = data.mvtgap;
		DocumentId = documentId;
		Scale = new PointF((float)data.mvtgax, (float)data.mvtgay);
		Translate = new PointF((float)data.mvtgaz, (float)data.mvtgba);
		Rotation = oxyjch.gvdrln(1);
		// Width is right minus left. For example, left 10 and right 50 give width 40. Height is
		// top minus bottom scaled by a factor from oxyjch.
		BoundingBox = new RectangleF((float)data.mvtgat, (float)data.mvtgav, (float)data.mvtgau - (float)data.mvtgat, oxyjch.gvdrlm(15) * ((float)data.mvtgav - (float)data.mvtgaw));
		Matrix = new MatrixStruct
		{
			A = data.mvtgbb,
			B = data.mvtgbc,
			C = data.mvtgbd,
			D = data.mvtgbe,
			E = data.mvtgbf,
			F = data.mvtgbg
		};
		Font = new oxyjad(documentId, data.mvtgbr, oxyjch.gvdrlk(1) != 0);
		// The struct is handed to PdfiumInterop.FreeStruct only when mvtgbs is zero. GetPointer
		// writes its own marker into that field.
		if (data.mvtgbs == 0)
		{
			PdfiumInterop.FreeStruct(out structPointer, oxyjch.gvdrlk(7));
		}
	}

	~oxyiyn()
	{
		Dispose();
	}

	public void Dispose()
	{
		DeletePointer();
	}

	public void DeletePointer()
	{
		// Frees only a struct this object wrote itself: pointer set and mvtgbs nonzero.
		if (pointer != IntPtr.Zero && nativeStruct.mvtgbs != 0)
		{
			if (nativeStruct.mvtgas != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.mvtgas);
			}
			nativeFont?.fjspwu();
			if (!isExternalBuffer)
			{
				Marshal.FreeHGlobal(pointer);
			}
		}
		// Pointer and string field are cleared unconditionally, so a later call, such as the
		// finalizer after Dispose, finds nothing left to free.
		pointer = IntPtr.Zero;
		nativeStruct.mvtgas = IntPtr.Zero;
		isExternalBuffer = oxyjch.gvdrlk(0) != 0;
	}

	public override int GetHashCode()
	{
		int result = oxyjch.gvdrlk(1);
		return result;
	}

	public nint GetPointer(nint? buffer = default(nint?))
	{
		// Frees the previous native copy before a new one is built.
		DeletePointer();
		oxyiym data = default(oxyiym);
		data.mvtgbh = FillColor.R;
		data.mvtgbi = FillColor.G;
		data.mvtgbj = FillColor.B;
		data.mvtgbk = FillColor.A;
		data.mvtgbl = StrokeColor.R;
		data.mvtgbm = StrokeColor.G;
		data.mvtgbn = StrokeColor.B;
		data.mvtgbo = StrokeColor.A;
		data.mvtgbp = (int)RenderMode;
		data.mvtgap = ObjNum;
		data.mvtgao = PageIndex;
		data.mvtgax = Scale.X;
		data.mvtgay = Scale.Y;
		data.mvtgaz = Translate.X;
		data.mvtgba = Translate.Y;
		data.mvtgat = BoundingBox.Left;
		data.mvtgau = BoundingBox.Right;
		data.mvtgav = BoundingBox.Top;
		data.mvtgaw = BoundingBox.Bottom;
		data.mvtgbb = Matrix.A;
		data.mvtgbc = Matrix.B;
		data.mvtgbd = Matrix.C;
		data.mvtgbe = Matrix.D;
		data.mvtgbf = Matrix.E;
		data.mvtgbg = Matrix.F;
		// The as-cast gives null when Font is not an oxyiys.
		nativeFont = new oxyjad((object)Font as oxyiys);
		data.mvtgbr = nativeFont.GetPointer();
		data.mvtgbq = FontSize;
		data.mvtgaq = ContentStart;
		// Contents are copied to unmanaged memory, and mvtgar is filled through the out argument.
		// DeletePointer frees this copy with FreeHGlobal.
		data.mvtgas = StringMarshaler.StringToPointer(Contents, out data.mvtgar);
		data.mvtgbs = oxyjch.gvdrlk(1);
		// Recorded before the struct is written so that DeletePointer can free the string and font
		// later.
		nativeStruct = data;
		isExternalBuffer = buffer.HasValue;
		if (!buffer.HasValue)
		{
			// With no buffer given, exactly Marshal.SizeOf(data) bytes are allocated, so a
			// supplied buffer must be at least that size.
			buffer = Marshal.AllocHGlobal(Marshal.SizeOf(data));
		}
		pointer = buffer.Value;
		Marshal.StructureToPtr(data, buffer.Value, oxyjch.gvdrlk(0) != 0);
		return buffer.Value;
	}
}
