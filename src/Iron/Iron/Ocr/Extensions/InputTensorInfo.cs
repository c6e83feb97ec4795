/*
 * Wraps a native input tensor-info handle and keeps no managed state beyond that handle. Each
 * setter forwards its argument to one native call on the handle and passes the returned status to
 * ojvtxb.woghvi.
 */
using System;

namespace Iron.Ocr.Extensions;

internal class InputTensorInfo : ojvtwn
{
	public InputTensorInfo(nint handle, bool ownsHandle = true)
		: base(handle, ownsHandle)
	{
	}

	public unsafe InputTensorInfo(ojvtwg.vdhsfy* handle, bool ownsHandle = true)
		: base((nint)handle, ownsHandle)
	{
	}

	public unsafe void SetFormatOption(ojvtwf option)
	{
		ojvtxb.woghvi(ojvtwu.qmxfky.xitotx((ojvtwg.vdhsfy*)(void*)wqhlmg, option), null);
	}

	public unsafe void SetPrimaryValue(float value)
	{
		ojvtxb.woghvi(ojvtwu.qmxfky.xitoty((ojvtwg.vdhsfy*)(void*)wqhlmg, value), null);
	}

	public unsafe void SetSecondaryValue(float value)
	{
		ojvtxb.woghvi(ojvtwu.qmxfky.xitotz((ojvtwg.vdhsfy*)(void*)wqhlmg, value), null);
	}

	public void SetLayout(string layoutText)
	{
		using ojvtwv layout = new ojvtwv(layoutText);
		SetLayout(layout);
	}

	public unsafe void SetLayout(ojvtwv layout)
	{
		ojvtxb.woghvi(ojvtwu.qmxfky.xitoub((ojvtwg.vdhsfy*)(void*)wqhlmg, (ojvtwg.vdhsfn*)(void*)layout.mxqukh()), null);
	}

	public unsafe void ApplyDefault()
	{
		ojvtxb.woghvi(ojvtwu.qmxfky.xitouc((ojvtwg.vdhsfy*)(void*)wqhlmg), null);
	}

	public unsafe void SetElementType(ojvtwb elementType)
	{
		ojvtxb.woghvi(ojvtwu.qmxfky.xitous((ojvtwg.vdhsfy*)(void*)wqhlmg, elementType), null);
	}

	public unsafe void SetColorFormat(ojvtwe colorFormat)
	{
		ojvtxb.woghvi(ojvtwu.qmxfky.xitout((ojvtwg.vdhsfy*)(void*)wqhlmg, colorFormat), null);
	}

	public InputTensorInfo Borrow()
	{
		// mxqukg runs first, then a second wrapper is created around the same native handle
		// instead of a new native object.
		mxqukg();
		return new InputTensorInfo(wqhlmg, ojvtzi.wdvcwd(0) != 0);
	}

	protected override unsafe void yxcrur()
	{
		ojvtwu.qmxfky.xitotw((ojvtwg.vdhsfy*)(void*)wqhlmg);
	}
}
