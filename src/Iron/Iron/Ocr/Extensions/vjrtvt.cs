/*
 * Converts one path segment between managed properties and the native vjrtvr struct in both
 * directions. One constructor reads a segment from a native pointer and the other copies an
 * IPdfPathSegment. GetPointer writes the current values into unmanaged memory, either a fresh
 * buffer or a slot the caller supplies, and DeletePointer frees only buffers this object allocated
 * itself.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Pdfium;
namespace Iron.Ocr.Extensions
{
	internal class vjrtvt : IPdfPathSegment, IPathSegment, IMarshalableStruct, IDisposable
	{
		/// <summary>
		/// Memory last written by GetPointer; this object owns it only when pointerIsExternal is
		/// false.
		/// </summary>
		private nint pointer = IntPtr.Zero;
		private bool pointerIsExternal;
		private vjrtvr nativeSegment;
		private PointF coordinate = PointF.Empty;
		private bool isClose;
		private bool separateFromPrevious;
		private PathSegmentTypes type = (PathSegmentTypes)(-1);
		public PointF Coordinate
		{
			get
			{
				return coordinate;
			}
			set
			{
				coordinate = value;
			}
		}
		public bool IsClose
		{
			get
			{
				return isClose;
			}
			set
			{
				isClose = value;
			}
		}
		public bool SeparateFromPrevious
		{
			get
			{
				return separateFromPrevious;
			}
			set
			{
				separateFromPrevious = value;
			}
		}
		public PathSegmentTypes Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}
		/// <summary>
		/// Each conversion calls GetPointer, which first releases the buffer from any earlier
		/// conversion, so a pointer obtained this way stays valid only until the next conversion,
		/// DeletePointer or Dispose.
		/// </summary>
		public static implicit operator nint(vjrtvt settings)
		{
			return settings.GetPointer();
		}
		internal vjrtvt(IDocumentId documentId, nint segmentPointer)
		{
			// All values are copied out at once and the pointer is not kept; SeparateFromPrevious
			// is not read from the struct and stays at its default.
			vjrtvr native = Marshal.PtrToStructure<vjrtvr>(segmentPointer);
			Type = (PathSegmentTypes)native.uefjev;
			IsClose = (uint)native.uefjew > (uint)vjruap.xybvfi(0);
			Coordinate = new PointF(native.uefjex, native.uefjey);
		}
		internal vjrtvt(IPdfPathSegment segment)
		{
			IsClose = segment.IsClose;
			Coordinate = segment.Coordinate;
			SeparateFromPrevious = segment.SeparateFromPrevious;
			Type = segment.Type;
		}
		public void DeletePointer()
		{
			if (pointer != IntPtr.Zero && nativeSegment.uefjez != 0 && !pointerIsExternal)
			{
				Marshal.FreeHGlobal(pointer);
			}
			pointer = IntPtr.Zero;
			pointerIsExternal = (uint)vjruap.xybvfi(0) != 0;
		}
		public nint GetPointer(nint? destination = null)
		{
			DeletePointer();
			vjrtvr native = default(vjrtvr);
			native.uefjev = (int)Type;
			native.uefjew = ((uint)(IsClose ? 1 : 0) > (uint)vjruap.xybvfi(0)) ? 1 : 0;
			native.uefjex = Coordinate.X;
			native.uefjey = Coordinate.Y;
			native.uefjez = vjruap.xybvfi(1);
			nativeSegment = native;
			// A supplied destination belongs to the caller, as with the slots vjrtvu.GetPointer
			// passes inside its own segment array, so DeletePointer leaves it alone.
			pointerIsExternal = destination.HasValue;
			if (!destination.HasValue)
			{
				destination = Marshal.AllocHGlobal(Marshal.SizeOf(native));
			}
			pointer = destination.Value;
			Marshal.StructureToPtr(native, destination.Value, ((uint)vjruap.xybvfi(0) != 0) ? true : false);
			return destination.Value;
		}
		public void Dispose()
		{
			DeletePointer();
		}
	}
}
