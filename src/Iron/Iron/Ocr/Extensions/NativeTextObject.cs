/*
 * Mirrors a native text object record field for field so it can be marshalled to and from
 * unmanaged memory. The fields hold page and object identifiers, type and flags, a font handle,
 * bounding edges, scale and translation, six matrix entries, fill and stroke color channels,
 * render mode, font size, a text pointer and a flag for whether managed code allocated it. The
 * constructor gives every field a starting value and leaves both pointers at IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Sequential layout keeps the fields in declaration order, so moving, adding or removing a field
/// shifts every later offset the native side reads.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
internal struct NativeTextObject
{
	[MarshalAs(UnmanagedType.U4)]
	internal uint pageIndex;

	[MarshalAs(UnmanagedType.U4)]
	internal uint objNum;

	[MarshalAs(UnmanagedType.I4)]
	internal int objectType;

	[MarshalAs(UnmanagedType.I4)]
	internal int flags;

	internal IntPtr fontHandle;

	[MarshalAs(UnmanagedType.R8)]
	internal double boundsLeft;

	[MarshalAs(UnmanagedType.R8)]
	internal double boundsRight;

	[MarshalAs(UnmanagedType.R8)]
	internal double boundsTop;

	[MarshalAs(UnmanagedType.R8)]
	internal double boundsBottom;

	[MarshalAs(UnmanagedType.R8)]
	internal double scaleX;

	[MarshalAs(UnmanagedType.R8)]
	internal double scaleY;

	[MarshalAs(UnmanagedType.R8)]
	internal double translateX;

	[MarshalAs(UnmanagedType.R8)]
	internal double translateY;

	[MarshalAs(UnmanagedType.R8)]
	internal double matrixA;

	[MarshalAs(UnmanagedType.R8)]
	internal double matrixB;

	[MarshalAs(UnmanagedType.R8)]
	internal double matrixC;

	[MarshalAs(UnmanagedType.R8)]
	internal double matrixD;

	[MarshalAs(UnmanagedType.R8)]
	internal double matrixE;

	[MarshalAs(UnmanagedType.R8)]
	internal double matrixF;

	[MarshalAs(UnmanagedType.U1)]
	internal uint fillRed;

	[MarshalAs(UnmanagedType.U1)]
	internal uint fillGreen;

	[MarshalAs(UnmanagedType.U1)]
	internal uint fillBlue;

	[MarshalAs(UnmanagedType.U1)]
	internal uint fillAlpha;

	[MarshalAs(UnmanagedType.U1)]
	internal uint strokeRed;

	[MarshalAs(UnmanagedType.U1)]
	internal uint strokeGreen;

	[MarshalAs(UnmanagedType.U1)]
	internal uint strokeBlue;

	[MarshalAs(UnmanagedType.U1)]
	internal uint strokeAlpha;

	[MarshalAs(UnmanagedType.I4)]
	internal int renderMode;

	[MarshalAs(UnmanagedType.R4)]
	internal float fontSize;

	internal IntPtr text;

	[MarshalAs(UnmanagedType.I4)]
	internal int allocatedByManaged;

	/// <summary>
	/// Runs only for new NativeTextObject(); default(NativeTextObject) and fresh array elements
	/// skip it and hold all-zero fields instead.
	/// </summary>
	public NativeTextObject()
	{
		pageIndex = (uint)oxyjch.gvdrlk(0);
		objNum = (uint)oxyjch.gvdrlk(0);
		objectType = oxyjch.gvdrlk(0);
		flags = oxyjch.gvdrlk(0);
		fontHandle = IntPtr.Zero;
		boundsLeft = oxyjch.gvdrln(1);
		boundsRight = oxyjch.gvdrln(1);
		boundsTop = oxyjch.gvdrln(1);
		boundsBottom = oxyjch.gvdrln(1);
		// The two scale entries take a different lookup argument from the neighboring doubles, as
		// do the two alpha channels and the font size below.
		scaleX = oxyjch.gvdrln(17);
		scaleY = oxyjch.gvdrln(17);
		translateX = oxyjch.gvdrln(1);
		translateY = oxyjch.gvdrln(1);
		matrixA = oxyjch.gvdrln(1);
		matrixB = oxyjch.gvdrln(1);
		matrixC = oxyjch.gvdrln(1);
		matrixD = oxyjch.gvdrln(1);
		matrixE = oxyjch.gvdrln(1);
		matrixF = oxyjch.gvdrln(1);
		fillRed = (uint)oxyjch.gvdrlk(0);
		fillGreen = (uint)oxyjch.gvdrlk(0);
		fillBlue = (uint)oxyjch.gvdrlk(0);
		fillAlpha = (uint)oxyjch.gvdrlk(106);
		strokeRed = (uint)oxyjch.gvdrlk(0);
		strokeGreen = (uint)oxyjch.gvdrlk(0);
		strokeBlue = (uint)oxyjch.gvdrlk(0);
		strokeAlpha = (uint)oxyjch.gvdrlk(106);
		renderMode = oxyjch.gvdrlk(0);
		fontSize = oxyjch.gvdrlm(16);
		text = IntPtr.Zero;
		allocatedByManaged = oxyjch.gvdrlk(1);
	}
}
