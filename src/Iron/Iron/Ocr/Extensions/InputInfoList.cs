/*
 * Gives indexed and default access to a native processor's inputs. Each access queries the native
 * processor and returns a new InputInfo, whose constructor then fetches its three children, so
 * every access yields a separate object.
 */
namespace Iron.Ocr.Extensions;

internal partial class InputInfoList : PrePostProcessorItemList<InputInfo>
{
	public unsafe override InputInfo this[int index]
	{
		get
		{
			ojvtwg.vdhsft* info;
			ojvtxb.woghvi(ojvtwu.qmxfky.xitotr(nativeProcessor, index, &info), null);
			// The InputInfo built here immediately makes three more native queries in its
			// constructor.
			return new InputInfo(info, ojvtzi.wdvcwd(1) != 0);
		}
	}

	public unsafe override InputInfo Default
	{
		get
		{
			ojvtwg.vdhsft* info;
			ojvtxb.woghvi(ojvtwu.qmxfky.xitotp(nativeProcessor, &info), null);
			return new InputInfo(info, ojvtzi.wdvcwd(1) != 0);
		}
	}

	public unsafe InputInfoList(ojvtwg.vdhsfs* processor, int itemCount)
		: base(processor, itemCount)
	{
	}
}
