/*
 * Holds the data read for one native object: its number, page, handle, left-bottom-right-top box,
 * scale, translation, rotation and z-order.
 */
using System;

namespace Iron.Ocr.Extensions
{
	internal struct NativeObjectInfo
	{
		internal uint ObjectNumber;

		internal int PageIndex;

		internal IntPtr Handle;

		internal double Left;

		internal double Bottom;

		internal double Right;

		internal double Top;

		internal double ScaleX;

		internal double ScaleY;

		internal double TranslateX;

		internal double TranslateY;

		internal double Rotation;

		internal int ZOrder;

		/// <summary>
		/// Runs for new NativeObjectInfo() and sets defaults and a zero handle.
		/// default(NativeObjectInfo) skips this constructor and leaves every field zeroed.
		/// </summary>
		public NativeObjectInfo()
		{
			ScaleX = oxyjch.gvdrln(1);
			ScaleY = oxyjch.gvdrln(1);
			TranslateX = oxyjch.gvdrln(1);
			TranslateY = oxyjch.gvdrln(1);
			Rotation = oxyjch.gvdrln(1);
			ObjectNumber = (uint)oxyjch.gvdrlk(0);
			PageIndex = oxyjch.gvdrlk(0);
			Handle = IntPtr.Zero;
			Left = oxyjch.gvdrln(1);
			Bottom = oxyjch.gvdrln(1);
			Right = oxyjch.gvdrln(1);
			Top = oxyjch.gvdrln(1);
			ZOrder = oxyjch.gvdrlk(1);
		}
	}
}
