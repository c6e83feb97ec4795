/*
 * Wraps a native input handle and, while being constructed, fetches three child objects from it:
 * tensor info, preprocess steps (ojvtxj) and model info (ojvtxk). Each child is wrapped in its own
 * object that lives as long as this one. The public properties return views derived from these
 * children rather than the fields themselves. Release disposes the three children and then frees
 * the input handle.
 */
using System;

namespace Iron.Ocr.Extensions;

internal class InputInfo : ojvtwn
{
	private readonly InputTensorInfo tensorInfo;

	private readonly ojvtxj preprocessSteps;

	private readonly ojvtxk modelInfo;

	public InputInfo(nint handle, bool ownsHandle = true)
		: base(handle, ownsHandle)
	{
		tensorInfo = CreateTensorInfo();
		preprocessSteps = CreatePreprocessSteps();
		modelInfo = CreateModelInfo();
	}

	public unsafe InputInfo(ojvtwg.vdhsft* handle, bool ownsHandle = true)
		: this((nint)handle, ownsHandle)
	{
	}

	public InputTensorInfo TensorInfo => tensorInfo.Borrow();

	private unsafe InputTensorInfo CreateTensorInfo()
	{
		ojvtwg.vdhsfy* info;
		ojvtxb.woghvi(ojvtwu.qmxfky.xitotv((ojvtwg.vdhsft*)(void*)wqhlmg, &info), null);
		return new InputTensorInfo(info, ojvtzi.wdvcwd(1) != 0);
	}

	public ojvtxj Preprocess => preprocessSteps.aehued();

	private unsafe ojvtxj CreatePreprocessSteps()
	{
		ojvtwg.vdhsfx* steps;
		ojvtxb.woghvi(ojvtwu.qmxfky.xitovd((ojvtwg.vdhsft*)(void*)wqhlmg, &steps), null);
		return new ojvtxj(steps, ojvtzi.wdvcwd(1) != 0);
	}

	public ojvtxk ModelInfo => modelInfo.otbgcb();

	private unsafe ojvtxk CreateModelInfo()
	{
		ojvtwg.vdhsfu* info;
		ojvtxb.woghvi(ojvtwu.qmxfky.xitott((ojvtwg.vdhsft*)(void*)wqhlmg, &info), null);
		return new ojvtxk(info, ojvtzi.wdvcwd(1) != 0);
	}

	protected override unsafe void yxcrur()
	{
		// Children obtained from the input handle are disposed before the handle they came from is
		// freed.
		tensorInfo.Dispose();
		preprocessSteps.Dispose();
		modelInfo.Dispose();
		ojvtwu.qmxfky.xitots((ojvtwg.vdhsft*)(void*)wqhlmg);
	}
}
