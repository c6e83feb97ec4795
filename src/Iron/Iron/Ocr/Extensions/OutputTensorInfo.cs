/*
 * Wraps a native output tensor-info handle. Its only setting is a write-only ElementType, which
 * forwards the value to one native call. Borrow gives another wrapper over the same handle.
 */
using System;

namespace Iron.Ocr.Extensions;

internal class OutputTensorInfo : ojvtwn
{
	public OutputTensorInfo(nint handle, bool ownsHandle = true)
		: base(handle, ownsHandle)
	{
	}

	public unsafe OutputTensorInfo(ojvtwg.vdhsfw* handle, bool ownsHandle = true)
		: this((nint)handle, ownsHandle)
	{
	}

	public unsafe ojvtwb ElementType
	{
		set
		{
			mxqukg();
			ojvtxb.woghvi(ojvtwu.qmxfky.xitovc((ojvtwg.vdhsfw*)(void*)wqhlmg, value), null);
		}
	}

	protected override unsafe void yxcrur()
	{
		ojvtwu.qmxfky.xitovb((ojvtwg.vdhsfw*)(void*)wqhlmg);
	}

	public OutputTensorInfo Borrow()
	{
		mxqukg();
		return new OutputTensorInfo(wqhlmg, ojvtzi.wdvcwd(0) != 0);
	}
}
