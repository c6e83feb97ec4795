/*
 * Wraps a native pre/post-processor handle and exposes its inputs and outputs as lists built over
 * that same raw pointer, using counts supplied by the caller. Build asks the native side for the
 * resulting model and wraps it in ojvtww. Release frees the processor handle; the lists keep their
 * raw pointer and are not cleared.
 */
using System;

namespace Iron.Ocr.Extensions;

internal class PrePostProcessor : ojvtwn
{
	private readonly PrePostProcessorItemList<InputInfo> inputs;

	private readonly PrePostProcessorItemList<OutputInfo> outputs;

	public unsafe PrePostProcessor(ojvtwg.vdhsfs* handle, int inputCount, int outputCount, bool ownsHandle = true)
		: base((nint)handle, ownsHandle)
	{
		inputs = new InputInfoList((ojvtwg.vdhsfs*)(void*)wqhlmg, inputCount);
		outputs = new OutputInfoList((ojvtwg.vdhsfs*)(void*)wqhlmg, outputCount);
	}

	public PrePostProcessorItemList<InputInfo> Inputs => inputs;

	public PrePostProcessorItemList<OutputInfo> Outputs => outputs;

	public unsafe ojvtww Build()
	{
		// mxqukg runs before the handle is passed to the native build call.
		mxqukg();
		ojvtwg.vdhsfo* model;
		ojvtxb.woghvi(ojvtwu.qmxfky.xitovg((ojvtwg.vdhsfs*)(void*)wqhlmg, &model), null);
		return new ojvtww(model, ojvtzi.wdvcwd(1) != 0);
	}

	protected override unsafe void yxcrur()
	{
		ojvtwu.qmxfky.xitoto((ojvtwg.vdhsfs*)(void*)wqhlmg);
	}
}
