/*
 * Wraps a native port handle of one of two kinds, kmttfq when primary and kmttfr when not. The
 * constructor records the kind in isPrimary. The shape getter and yngfaq read that flag to choose
 * their native call. The getters that fill native structs free them in finally blocks.
 */
using System;

namespace Iron.Ocr.Extensions;

internal class ueucqn : ueucqh
{
	private readonly bool isPrimary;

	public bool mkmsmd => isPrimary;

	public unsafe string mkmsme
	{
		get
		{
			this.jdpevv();
			byte* name;
			ueucqv.lholyr(ueucqo.itcpxx.xxaoyq((ueucqa.kmttfq*)(void*)iwjssc, &name), null);
			// ueucrp.nhjnke turns the native name pointer into the returned string.
			return ueucrp.nhjnke((IntPtr)name);
		}
	}

	public unsafe ueucro mkmsmf
	{
		get
		{
			this.jdpevv();
			ueucqa.kmttgb shape;
			try
			{
				ueucqv.lholyr(mkmsmd ? ueucqo.itcpxx.xxaoyo((ueucqa.kmttfq*)(void*)iwjssc, &shape) : ueucqo.itcpxx.xxaoyp((ueucqa.kmttfr*)(void*)iwjssc, &shape), null);
				return new ueucro(in shape);
			}
			finally
			{
				// Runs even when lholyr throws, so xxapbk always gets the shape struct.
				ueucqo.itcpxx.xxapbk(&shape);
			}
		}
	}

	public unsafe ueucqx mkmsmg
	{
		get
		{
			this.jdpevv();
			// The struct starts zeroed, so the finally block hands xxaoyy a defined value even
			// when the fill fails.
			ueucqa.kmttfs partialShape = default(ueucqa.kmttfs);
			try
			{
				ueucqv.lholyr(ueucqo.itcpxx.xxaoyr((ueucqa.kmttfq*)(void*)iwjssc, &partialShape), null);
				return new ueucqx(in partialShape);
			}
			finally
			{
				ueucqo.itcpxx.xxaoyy(&partialShape);
			}
		}
	}

	public unsafe ueucpv mkmsmh
	{
		get
		{
			ueucpv result;
			ueucqv.lholyr(ueucqo.itcpxx.xxaoys((ueucqa.kmttfq*)(void*)iwjssc, &result), null);
			return result;
		}
	}

	public ueucqn(IntPtr handle, bool primary, bool ownsHandle = true)
		: base(handle, ownsHandle)
	{
		isPrimary = primary;
	}

	internal unsafe ueucqn(ueucqa.kmttfr* handle, bool ownsHandle = true)
		: this((IntPtr)handle, false, ownsHandle)
	{
	}

	internal unsafe ueucqn(ueucqa.kmttfq* handle, bool ownsHandle = true)
		: this((IntPtr)handle, true, ownsHandle)
	{
	}

	protected override unsafe void yngfaq()
	{
		// The same flag that picks the shape call also picks the native call used here.
		if (mkmsmd)
		{
			ueucqo.itcpxx.xxaoyu((ueucqa.kmttfq*)(void*)iwjssc);
		}
		else
		{
			ueucqo.itcpxx.xxaoyt((ueucqa.kmttfr*)(void*)iwjssc);
		}
	}
}
