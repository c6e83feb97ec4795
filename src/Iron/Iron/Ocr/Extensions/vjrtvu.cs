/*
 * Converts a PDF path object, with its segments, colours, transform and line style, between
 * managed properties and the native vjrtvs struct. Reading from a native pointer copies the
 * struct, walks its segment array through vjrtvt and copies its dash array into managed memory.
 * GetPointer rebuilds the struct, allocating one contiguous vjrtvr block for the segments and a
 * separate dash buffer, and records the result in nativeObject. DeletePointer uses that record to
 * release the nested buffers, and GetPointer calls it before building a new copy. The xewrok field
 * marks which struct copies were allocated here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using EvtaLiaware;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Abstractions.Relative;
using EvtaLiaware.Pdfium;
namespace Iron.Ocr.Extensions
{
	internal class vjrtvu : vjrtuy, vjrtve, IPdfDocumentObject, IDocumentObject, IDocumentPathObject, IBoundedPdfDocumentObject, IBounded, ITransformable, IColored, ICloneable, IDocumentLayoutFriendly, IJsonSerializable, IMarshalableStruct, IDisposable
	{
		private nint pointer = IntPtr.Zero;
		private bool pointerIsExternal;
		/// <summary>
		/// Copy of the last struct written, kept so DeletePointer can still find the nested segment
		/// and dash arrays after the managed properties have changed.
		/// </summary>
		private vjrtvs nativeObject;
		private LayoutAnchorOrigins anchorOrigin;
		private LayoutAnchorStyles anchorStyle = (LayoutAnchorStyles)vjruap.xybvfi(4);
		private RelativeZOrder zOrder;
		private long zPosition;
		private vjrtxf relativeLayout;
		private IDocumentId documentId;
		private PathFillModes fillMode = (PathFillModes)(-1);
		private bool isStroked;
		private uint objNum;
		private uint pageIndex;
		private IReadOnlyCollection<IPdfPathSegment> points = new List<IPdfPathSegment>();
		private RectangleF boundingBox = RectangleF.Empty;
		private PointF scale = PointF.Empty;
		private PointF translate = PointF.Empty;
		private double rotation;
		private MatrixStruct matrix = new MatrixStruct
		{
			A = vjruap.xybvfl(23),
			B = vjruap.xybvfl(1),
			C = vjruap.xybvfl(1),
			D = vjruap.xybvfl(23),
			E = vjruap.xybvfl(1),
			F = vjruap.xybvfl(1)
		};
		private Color fillColor = Color.Black;
		private Color strokeColor = Color.Black;
		private int styleIndex = -1;
		private float lineWidth = vjruap.xybvfk(6);
		private vjrtuz lineCap;
		private vjrtva lineJoin;
		private IReadOnlyList<float> dashArray = Array.Empty<float>();
		private float dashPhase;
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
		public RelativeZOrder ZOrder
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
		public long ZPosition
		{
			get
			{
				return zPosition;
			}
			set
			{
				zPosition = value;
			}
		}
		public vjrtxf xmudbf
		{
			get
			{
				return relativeLayout;
			}
			set
			{
				relativeLayout = value;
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
		public IReadOnlyCollection<IPdfPathSegment> Points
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
		public int wlovpy
		{
			get
			{
				return styleIndex;
			}
			set
			{
				styleIndex = value;
			}
		}
		public float wlovpz
		{
			get
			{
				return lineWidth;
			}
			set
			{
				lineWidth = value;
			}
		}
		public vjrtuz wlovqa
		{
			get
			{
				return lineCap;
			}
			set
			{
				lineCap = value;
			}
		}
		public vjrtva wlovqb
		{
			get
			{
				return lineJoin;
			}
			set
			{
				lineJoin = value;
			}
		}
		public IReadOnlyList<float> wlovqc
		{
			get
			{
				return dashArray;
			}
			set
			{
				dashArray = value;
			}
		}
		public float wlovqd
		{
			get
			{
				return dashPhase;
			}
			set
			{
				dashPhase = value;
			}
		}
		/// <summary>
		/// Each conversion calls GetPointer, which releases the previous conversion's buffers
		/// first, so only the latest pointer stays valid.
		/// </summary>
		public static implicit operator nint(vjrtvu settings)
		{
			return settings.GetPointer();
		}
		/// <summary>
		/// Casting source to the other interfaces throws InvalidCastException if it lacks any of
		/// them. The line-style properties, AnchorOrigin, ZPosition and xmudbf are not copied and
		/// keep their field defaults.
		/// </summary>
		internal vjrtvu(IDocumentPathObject source)
		{
			DocumentId = ((IPdfDocumentObject)source).DocumentId;
			ObjNum = ((IPdfDocumentObject)source).ObjNum;
			PageIndex = ((IPdfDocumentObject)source).PageIndex;
			FillColor = ((IColored)source).FillColor;
			StrokeColor = ((IColored)source).StrokeColor;
			Points = source.Points;
			Scale = source.Scale;
			Rotation = source.Rotation;
			Translate = source.Translate;
			BoundingBox = source.BoundingBox;
			Matrix = source.Matrix;
			IsStroked = source.IsStroked;
			FillMode = source.FillMode;
			AnchorStyle = ((IDocumentLayoutFriendly)source).AnchorStyle;
			ZOrder = ((IBoundedPdfDocumentObject)source).ZOrder;
		}
		internal vjrtvu()
		{
		}
		/// <summary>
		/// Color.FromArgb takes alpha, red, green, blue, matching the channel fields GetPointer
		/// fills. Rotation comes from a vjruap constant, not from the struct.
		/// </summary>
		public vjrtvu(IDocumentId documentId, nint objectPointer)
		{
			vjrtvs native = Marshal.PtrToStructure<vjrtvs>(objectPointer);
			AnchorStyle = (LayoutAnchorStyles)vjruap.xybvfi(4);
			ZOrder = (RelativeZOrder)vjruap.xybvfi(1);
			PageIndex = native.xewrni;
			FillColor = Color.FromArgb((int)native.xewrob, (int)native.xewrny, (int)native.xewrnz, (int)native.xewroa);
			StrokeColor = Color.FromArgb((int)native.xewrog, (int)native.xewrod, (int)native.xewroe, (int)native.xewrof);
			ObjNum = native.xewrnj;
			DocumentId = documentId;
			Scale = new PointF((float)native.xewrno, (float)native.xewrnp);
			Translate = new PointF((float)native.xewrnq, (float)native.xewrnr);
			Rotation = (double)vjruap.xybvfl(1);
			// The struct holds left, right, top and bottom edges, with bottom smaller than top, so
			// width is right minus left and height is top minus bottom. For edges 10, 40, 50, 30
			// this gives a rectangle at (10, 50) of size 30 by 20, and GetPointer writes the same
			// four edges back.
			BoundingBox = new RectangleF((float)native.xewrnk, (float)native.xewrnm, (float)native.xewrnl - (float)native.xewrnk, (float)native.xewrnm - (float)native.xewrnn);
			FillMode = (PathFillModes)native.xewroc;
			IsStroked = (uint)native.xewroh > (uint)vjruap.xybvfi(0);
			Matrix = new MatrixStruct
			{
				A = native.xewrns,
				B = native.xewrnt,
				C = native.xewrnu,
				D = native.xewrnv,
				E = native.xewrnw,
				F = native.xewrnx
			};
			// Segments lie back to back at xewroj, one vjrtvr each, so with a struct size s the
			// third segment (i = 2) starts 2s bytes in. Otherwise Points keeps its empty list.
			if (native.xewroi > vjruap.xybvfi(0))
			{
				int segmentSize = Marshal.SizeOf<vjrtvr>();
				List<IPdfPathSegment> segments = new List<IPdfPathSegment>();
				for (int i = vjruap.xybvfi(0); i < native.xewroi; i += vjruap.xybvfi(1))
				{
					IntPtr segmentPointer = new IntPtr(((IntPtr)native.xewroj).ToInt64() + i * segmentSize);
					// Each vjrtvt copies its fields out immediately, so the segments do not depend
					// on the native array after this loop.
					vjrtvt segment = new vjrtvt(documentId, segmentPointer);
					segments.Add(segment);
				}
				Points = segments;
			}
			wlovpy = native.xewrol;
			wlovpz = native.xewrom;
			wlovqa = (vjrtuz)native.xewron;
			wlovqb = (vjrtva)native.xewroo;
			wlovqd = native.xewror;
			// The dash values are copied into a managed array and so outlive the native buffer;
			// otherwise wlovqc keeps its empty default.
			if (native.xewrop > vjruap.xybvfi(0) && native.xewroq != IntPtr.Zero)
			{
				float[] dashes = new float[native.xewrop];
				Marshal.Copy(native.xewroq, dashes, vjruap.xybvfi(0), native.xewrop);
				wlovqc = dashes;
			}
			// This runs only after every field, segment and dash value has been copied out above,
			// since the struct is handed to PdfiumInterop.FreeStruct here.
			if (native.xewrok == 0)
			{
				PdfiumInterop.FreeStruct(out objectPointer, vjruap.xybvfi(8));
			}
		}
		public void Dispose()
		{
			DeletePointer();
		}
		public void DeletePointer()
		{
			// The segment and dash arrays allocated by GetPointer are released here, and the outer
			// buffer too unless it belongs to the caller.
			if (pointer != IntPtr.Zero && nativeObject.xewrok != 0)
			{
				if (nativeObject.xewroj != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(nativeObject.xewroj);
				}
				if (nativeObject.xewroq != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(nativeObject.xewroq);
				}
				nativeObject.xewroj = IntPtr.Zero;
				nativeObject.xewroq = IntPtr.Zero;
			}
			// For a caller-supplied destination only the nested arrays are released above, so the
			// caller must not use the segment or dash pointers in that buffer after this call.
			if (pointer != IntPtr.Zero && nativeObject.xewrok != 0 && !pointerIsExternal)
			{
				Marshal.FreeHGlobal(pointer);
			}
			pointer = IntPtr.Zero;
			pointerIsExternal = (uint)vjruap.xybvfi(0) != 0;
		}
		public override int GetHashCode()
		{
			return vjruap.xybvfi(1);
		}
		public object Clone()
		{
			throw new NotSupportedException();
		}
		public string ToJson()
		{
			throw new NotSupportedException();
		}
		public nint GetPointer(nint? destination = null)
		{
			// DeletePointer must run before nativeObject is overwritten below, because it finds
			// the old nested arrays only through nativeObject.
			DeletePointer();
			vjrtvs native = default(vjrtvs);
			native.xewrny = FillColor.R;
			native.xewrnz = FillColor.G;
			native.xewroa = FillColor.B;
			native.xewrob = FillColor.A;
			native.xewroc = (int)FillMode;
			native.xewrod = StrokeColor.R;
			native.xewroe = StrokeColor.G;
			native.xewrof = StrokeColor.B;
			native.xewrog = StrokeColor.A;
			native.xewroh = ((uint)(IsStroked ? 1 : 0) > (uint)vjruap.xybvfi(0)) ? 1 : 0;
			native.xewrnj = ObjNum;
			native.xewrni = PageIndex;
			native.xewrno = Scale.X;
			native.xewrnp = Scale.Y;
			native.xewrnq = Translate.X;
			native.xewrnr = Translate.Y;
			native.xewrnk = BoundingBox.Left;
			native.xewrnl = BoundingBox.Right;
			native.xewrnm = BoundingBox.Top;
			native.xewrnn = BoundingBox.Top - BoundingBox.Height;
			native.xewroi = Points.Count;
			native.xewrns = Matrix.A;
			native.xewrnt = Matrix.B;
			native.xewrnu = Matrix.C;
			native.xewrnv = Matrix.D;
			native.xewrnw = Matrix.E;
			native.xewrnx = Matrix.F;
			// The segments go into one block of Points.Count vjrtvr slots. Each temporary vjrtvt
			// gets its slot as a destination, so it treats that memory as external and never frees
			// it. The whole block is released through xewroj by DeletePointer.
			if (Points.Count > vjruap.xybvfi(0))
			{
				int segmentSize = Marshal.SizeOf<vjrtvr>();
				native.xewroj = Marshal.AllocHGlobal(segmentSize * Points.Count);
				IPdfPathSegment[] segments = Points.ToArray();
				for (int i = vjruap.xybvfi(0); i < Points.Count; i += vjruap.xybvfi(1))
				{
					IntPtr segmentPointer = new IntPtr(((IntPtr)native.xewroj).ToInt64() + i * segmentSize);
					vjrtvt segment = new vjrtvt(segments[i]);
					segment.GetPointer(segmentPointer);
				}
			}
			else
			{
				native.xewroj = IntPtr.Zero;
			}
			// DeletePointer checks this flag before freeing anything, and the pointer constructor
			// checks it before handing a struct to PdfiumInterop.FreeStruct.
			native.xewrok = vjruap.xybvfi(1);
			native.xewrol = wlovpy;
			native.xewrom = wlovpz;
			native.xewron = (int)wlovqa;
			native.xewroo = (int)wlovqb;
			native.xewror = wlovqd;
			native.xewrop = wlovqc?.Count ?? vjruap.xybvfi(0);
			if (native.xewrop > vjruap.xybvfi(0))
			{
				float[] dashes = new float[native.xewrop];
				int index = vjruap.xybvfi(0);
				foreach (float dash in wlovqc)
				{
					dashes[index] = dash;
					index += vjruap.xybvfi(1);
				}
				native.xewroq = Marshal.AllocHGlobal(vjruap.xybvfi(8) * native.xewrop);
				Marshal.Copy(dashes, vjruap.xybvfi(0), native.xewroq, native.xewrop);
			}
			else
			{
				native.xewroq = IntPtr.Zero;
			}
			nativeObject = native;
			// If the caller supplies a destination, the caller owns it. Otherwise a buffer of the
			// struct's marshaled size is allocated and owned here until DeletePointer.
			pointerIsExternal = destination.HasValue;
			if (!destination.HasValue)
			{
				destination = Marshal.AllocHGlobal(Marshal.SizeOf(native));
			}
			pointer = destination.Value;
			Marshal.StructureToPtr(native, destination.Value, ((uint)vjruap.xybvfi(0) != 0) ? true : false);
			return destination.Value;
		}
	}
}
