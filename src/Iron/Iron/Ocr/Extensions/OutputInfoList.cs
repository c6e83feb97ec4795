/*
 * Gives indexed and default access to a native processor's outputs. Each access queries the native
 * processor and returns a new OutputInfo, which fetches its tensor info in its constructor, so
 * every access yields a separate object.
 */
namespace Iron.Ocr.Extensions;

internal partial class OutputInfoList : PrePostProcessorItemList<OutputInfo>
{
	public unsafe override OutputInfo this[int index]
	{
		get
		{
			ojvtwg.vdhsfv* info;
			ojvtxb.woghvi(ojvtwu.qmxfky.xitoux(nativeProcessor, index, &info), null);
			return new OutputInfo(info, ojvtzi.wdvcwd(1) != 0);
		}
	}

	public unsafe override OutputInfo Default
	{
		get
		{
			ojvtwg.vdhsfv* info;
			ojvtxb.woghvi(ojvtwu.qmxfky.xitouw(nativeProcessor, &info), null);
			return new OutputInfo(info, ojvtzi.wdvcwd(1) != 0);
		}
	}

	public unsafe OutputInfoList(ojvtwg.vdhsfs* processor, int itemCount)
		: base(processor, itemCount)
	{
	}
}
