/*
 * Wraps a native output handle and, during construction, fetches its tensor info into an
 * OutputTensorInfo held for this object's life. TensorInfo hands out a borrowed wrapper over that
 * same tensor-info handle. Release frees the output handle.
 */
using System;

namespace Iron.Ocr.Extensions;

internal class OutputInfo : ojvtwn
{
	private readonly OutputTensorInfo tensorInfo;

	public OutputInfo(nint handle, bool ownsHandle = true)
		: base(handle, ownsHandle)
	{
		tensorInfo = CreateTensorInfo();
	}

	public unsafe OutputInfo(ojvtwg.vdhsfv* handle, bool ownsHandle = true)
		: this((nint)handle, ownsHandle)
	{
	}

	public OutputTensorInfo TensorInfo => tensorInfo.Borrow();

	private unsafe OutputTensorInfo CreateTensorInfo()
	{
		mxqukg();
		ojvtwg.vdhsfw* info;
		ojvtxb.woghvi(ojvtwu.qmxfky.xitova((ojvtwg.vdhsfv*)(void*)wqhlmg, &info), null);
		return new OutputTensorInfo(info, ojvtzi.wdvcwd(0) != 0);
	}

	protected override unsafe void yxcrur()
	{
		ojvtwu.qmxfky.xitouz((ojvtwg.vdhsfv*)(void*)wqhlmg);
	}
}
