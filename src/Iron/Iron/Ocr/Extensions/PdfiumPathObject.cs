/*
 * Holds a path object's geometry, colors, segments and layout settings in managed properties and
 * converts them to and from the native oxyiyj struct. One constructor reads a struct from a
 * pointer and builds an oxyiyk for each entry in its segment array, and another copies an existing
 * IDocumentPathObject. GetPointer goes the other way: it fills a new oxyiyj, writes the segments
 * into a freshly allocated array, and stores the struct at a given or newly allocated address.
 * nativeStruct and pointerHandle remember that last write, so DeletePointer can release the memory
 * this object allocated; Dispose calls it, and so does the start of every GetPointer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Pdfium;

namespace Iron.Ocr.Extensions;

internal partial class PdfiumPathObject : oxyixt, oxyixx, IDocumentObject, IDocumentPathObject, IBoundedDocumentObject, IBounded, ITransformable, IColored, ICloneable, IDocumentLayoutFriendly, IJsonSerializable, IMarshalableStruct, IDisposable
{
	/// <summary>
	/// Address produced by the last GetPointer call, reset to zero whenever DeletePointer runs.
	/// </summary>
	private nint pointerHandle = nint.Zero;

	/// <summary>
	/// True when GetPointer wrote into caller-supplied memory, in which case DeletePointer frees
	/// nothing.
	/// </summary>
	private bool isExternalPointer;

	/// <summary>
	/// Copy of the last struct written, kept so DeletePointer can reach its segment array and its
	/// svdrcw mark.
	/// </summary>
	private oxyiyj nativeStruct;

	private LayoutAnchorOrigins anchorOrigin;

	private LayoutAnchorStyles anchorStyle = (LayoutAnchorStyles)oxyjch.gvdrlk(4);

	private LayoutZOrders zOrder = (LayoutZOrders)oxyjch.gvdrlk(1);

	private oxyizw layoutInfo;

	private IDocumentId documentId;

	private bool isStroked;

	private uint objNum;

	private uint pageIndex;

	private PathFillModes fillMode = (PathFillModes)(-1);

	private IReadOnlyCollection<IPathSegment> points = new List<IPathSegment>();

	private RectangleF boundingBox = RectangleF.Empty;

	private PointF scale = PointF.Empty;

	private PointF translate = PointF.Empty;

	private double rotation;

	private MatrixStruct matrix = new MatrixStruct
	{
		A = oxyjch.gvdrln(17),
		B = oxyjch.gvdrln(1),
		C = oxyjch.gvdrln(1),
		D = oxyjch.gvdrln(17),
		E = oxyjch.gvdrln(1),
		F = oxyjch.gvdrln(1)
	};

	private Color fillColor = Color.Black;

	private Color strokeColor = Color.Black;

	public LayoutAnchorOrigins AnchorOrigin
	{
		get
		{
			return anchorOrigin;
		}
		set
		{
			anchorOrigin = value;
		}
	}

	public LayoutAnchorStyles AnchorStyle
	{
		get
		{
			return anchorStyle;
		}
		set
		{
			anchorStyle = value;
		}
	}

	public LayoutZOrders ZOrder
	{
		get
		{
			return zOrder;
		}
		set
		{
			zOrder = value;
		}
	}

	public oxyizw usqkvg
	{
		get
		{
			return layoutInfo;
		}
		set
		{
			layoutInfo = value;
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

	public PathFillModes FillMode
	{
		get
		{
			return fillMode;
		}
		set
		{
			fillMode = value;
		}
	}

	public bool IsStroked
	{
		get
		{
			return isStroked;
		}
		set
		{
			isStroked = value;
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

	public IReadOnlyCollection<IPathSegment> Points
	{
		get
		{
			return points;
		}
		set
		{
			points = value;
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

	/// <summary>
	/// Each conversion calls GetPointer, which first releases memory this object allocated on the
	/// previous call, so an earlier pointer from the same object must not be used afterwards.
	/// </summary>
	public static implicit operator IntPtr(PdfiumPathObject settings)
	{
		return settings.GetPointer();
	}

	/// <summary>
	/// Copies the target's properties one by one; AnchorOrigin and usqkvg are not copied and keep
	/// their defaults.
	/// </summary>
	internal PdfiumPathObject(IDocumentPathObject target)
	{
		DocumentId = target.DocumentId;
		ObjNum = target.ObjNum;
		PageIndex = target.PageIndex;
		FillColor = target.FillColor;
		StrokeColor = target.StrokeColor;
		Points = target.Points;
		Scale = target.Scale;
		Rotation = target.Rotation;
		Translate = target.Translate;
		BoundingBox = target.BoundingBox;
		Matrix = target.Matrix;
		IsStroked = target.IsStroked;
		FillMode = target.FillMode;
		AnchorStyle = target.AnchorStyle;
		ZOrder = target.ZOrder;
	}

	internal PdfiumPathObject()
	{
	}

	public PdfiumPathObject(IDocumentId documentId, nint pointer)
	{
		// The struct is copied into a managed value first, so the fields read below stay usable
		// even after FreeStruct runs at the end.
		oxyiyj structs = Marshal.PtrToStructure<oxyiyj>(pointer);
		AnchorStyle = (LayoutAnchorStyles)oxyjch.gvdrlk(4);
		ZOrder = (LayoutZOrders)oxyjch.gvdrlk(0);
		PageIndex = structs.svdrbu;
		// Alpha comes from svdrcn and red, green and blue from svdrck, svdrcl and svdrcm, the same
		// slots GetPointer fills, so the colors round-trip.
		FillColor = Color.FromArgb((int)structs.svdrcn, (int)structs.svdrck, (int)structs.svdrcl, (int)structs.svdrcm);
		StrokeColor = Color.FromArgb((int)structs.svdrcs, (int)structs.svdrcp, (int)structs.svdrcq, (int)structs.svdrcr);
		ObjNum = structs.svdrbv;
		DocumentId = documentId;
		Scale = new PointF((float)structs.svdrca, (float)structs.svdrcb);
		Translate = new PointF((float)structs.svdrcc, (float)structs.svdrcd);
		Rotation = oxyjch.gvdrln(1);
		// Width is right minus left, so left 10 and right 110 give 100; height multiplies top
		// minus bottom by a lookup factor.
		BoundingBox = new RectangleF((float)structs.svdrbw, (float)structs.svdrby, (float)structs.svdrbx - (float)structs.svdrbw, oxyjch.gvdrlm(15) * ((float)structs.svdrby - (float)structs.svdrbz));
		FillMode = (PathFillModes)structs.svdrco;
		IsStroked = (uint)structs.svdrct > (uint)oxyjch.gvdrlk(0);
		Matrix = new MatrixStruct
		{
			A = structs.svdrce,
			B = structs.svdrcf,
			C = structs.svdrcg,
			D = structs.svdrch,
			E = structs.svdrci,
			F = structs.svdrcj
		};
		if (structs.svdrcu > oxyjch.gvdrlk(0))
		{
			int num = Marshal.SizeOf<oxyiyi>();
			List<IPathSegment> list = new List<IPathSegment>();
			for (int i = oxyjch.gvdrlk(0); i < structs.svdrcu; i += oxyjch.gvdrlk(1))
			{
				// Segments sit back to back from svdrcv with a stride of Marshal.SizeOf<oxyiyi>(),
				// so element i starts i strides past the base address.
				nint ptr = new IntPtr(structs.svdrcv.ToInt64() + i * num);
				oxyiyk item = new oxyiyk(documentId, ptr);
				list.Add(item);
			}
			Points = list;
		}
		// A zero svdrcw marks a struct that GetPointer did not produce; it is handed to
		// PdfiumInterop.FreeStruct only after every field and segment has been read.
		if (structs.svdrcw == 0)
		{
			PdfiumInterop.FreeStruct(out pointer, oxyjch.gvdrlk(9));
		}
	}

	public void Dispose()
	{
		DeletePointer();
	}

	/// <summary>
	/// Frees the segment array and then the struct only when a handle exists, the stored struct has
	/// a nonzero svdrcw, and the memory was not supplied by the caller. The handle is cleared in
	/// every case.
	/// </summary>
	public void DeletePointer()
	{
		if (pointerHandle != IntPtr.Zero && nativeStruct.svdrcw != 0 && !isExternalPointer)
		{
			if (nativeStruct.svdrcv != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(nativeStruct.svdrcv);
				nativeStruct.svdrcv = IntPtr.Zero;
			}
			Marshal.FreeHGlobal(pointerHandle);
		}
		pointerHandle = IntPtr.Zero;
		isExternalPointer = oxyjch.gvdrlk(0) != 0;
	}

	public override int GetHashCode()
	{
		int num = oxyjch.gvdrlk(1);
		return num;
	}

	/// <summary>
	/// Starts with DeletePointer, so at most one allocation made by this method stays live per
	/// object.
	/// </summary>
	public nint GetPointer(nint? pointer = null)
	{
		DeletePointer();
		oxyiyj structs = default(oxyiyj);
		structs.svdrck = FillColor.R;
		structs.svdrcl = FillColor.G;
		structs.svdrcm = FillColor.B;
		structs.svdrcn = FillColor.A;
		structs.svdrco = (int)FillMode;
		structs.svdrcp = StrokeColor.R;
		structs.svdrcq = StrokeColor.G;
		structs.svdrcr = StrokeColor.B;
		structs.svdrcs = StrokeColor.A;
		structs.svdrct = ((uint)(IsStroked ? 1 : 0) > (uint)oxyjch.gvdrlk(0)) ? 1 : 0;
		structs.svdrbv = ObjNum;
		structs.svdrbu = PageIndex;
		structs.svdrca = Scale.X;
		structs.svdrcb = Scale.Y;
		structs.svdrcc = Translate.X;
		structs.svdrcd = Translate.Y;
		structs.svdrbw = BoundingBox.Left;
		structs.svdrbx = BoundingBox.Right;
		structs.svdrby = BoundingBox.Top;
		structs.svdrbz = BoundingBox.Bottom;
		structs.svdrcu = Points.Count;
		structs.svdrce = Matrix.A;
		structs.svdrcf = Matrix.B;
		structs.svdrcg = Matrix.C;
		structs.svdrch = Matrix.D;
		structs.svdrci = Matrix.E;
		structs.svdrcj = Matrix.F;
		if (Points.Count > oxyjch.gvdrlk(0))
		{
			int num = Marshal.SizeOf<oxyiyi>();
			// One block holds all segments, and each oxyiyk writes its own struct into its slot of
			// that block.
			structs.svdrcv = Marshal.AllocHGlobal(num * Points.Count);
			IPathSegment[] array = Points.ToArray();
			for (int i = oxyjch.gvdrlk(0); i < Points.Count; i += oxyjch.gvdrlk(1))
			{
				nint ptr = new IntPtr(structs.svdrcv.ToInt64() + i * num);
				oxyiyk obj = new oxyiyk(array[i]);
				obj.GetPointer(ptr);
			}
		}
		else
		{
			structs.svdrcv = IntPtr.Zero;
		}
		// This mark is what DeletePointer checks before freeing and what the pointer constructor
		// checks before calling FreeStruct.
		structs.svdrcw = oxyjch.gvdrlk(1);
		nativeStruct = structs;
		// With a caller-supplied pointer, DeletePointer later frees neither that memory nor the
		// segment array allocated above.
		isExternalPointer = pointer.HasValue;
		if (!pointer.HasValue)
		{
			pointer = Marshal.AllocHGlobal(Marshal.SizeOf(structs));
		}
		pointerHandle = pointer.Value;
		Marshal.StructureToPtr(structs, pointer.Value, (oxyjch.gvdrlk(0) != 0) ? true : false);
		return pointer.Value;
	}
}
