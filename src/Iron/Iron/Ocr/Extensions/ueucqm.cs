/*
 * Wraps a native handle with two sub-collections built from given counts, and runs it through
 * native calls that take the same handle. Each status goes to ueucqv.lholyr. kouvvp creates a
 * tensor for a port. kouvvs installs a managed callback that kouvvr uses to await a run started by
 * kouvvt and to call kouvvw if the token is cancelled. kouvvv waits with a timeout.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace Iron.Ocr.Extensions;

internal class ueucqm : ueucqh
{
	private readonly ueucrt firstCollection;

	private readonly ueucrt secondCollection;

	/// <summary>
	/// Holds the delegate whose function pointer was handed to native code, so the delegate stays
	/// referenced for as long as this object is.
	/// </summary>
	private ueucpu nativeCallback;

	public unsafe ueucqm(ueucqa.kmttfk* handle, int firstCount, int secondCount, bool ownsHandle = true)
		: base((IntPtr)handle, ownsHandle)
	{
		// Both collections share the same native handle and differ only in the count they are
		// given.
		firstCollection = new ueucru(handle, firstCount);
		secondCollection = new ueucrv(handle, secondCount);
	}

	public ueucrt pypgov
	{
		get
		{
			return firstCollection;
		}
	}

	public ueucrt pypgow => secondCollection;

	public unsafe ueucrq kouvvp(ueucqn port)
	{
		if (port == null)
		{
			throw new ArgumentNullException(ueuctb.gpdtli(90841));
		}
		ueucqa.kmttgc* tensor;
		// Primary ports pass their handle as kmttfq to xxaoxa; others pass it as kmttfr to xxaoxb.
		if (port.mkmsmd)
		{
			ueucqv.lholyr(ueucqo.itcpxx.xxaoxa((ueucqa.kmttfk*)(void*)iwjssc, (ueucqa.kmttfq*)(void*)port.jdpevw(), &tensor), null);
		}
		else
		{
			ueucqv.lholyr(ueucqo.itcpxx.xxaoxb((ueucqa.kmttfk*)(void*)iwjssc, (ueucqa.kmttfr*)(void*)port.jdpevw(), &tensor), null);
		}
		// The returned ueucrq is marked as owning the new tensor handle.
		return new ueucrq(tensor, true);
	}

	public unsafe void kouvvq()
	{
		ueucqv.lholyr(ueucqo.itcpxx.xxaoxg((ueucqa.kmttfk*)(void*)iwjssc), null);
	}

	public async Task kouvvr(CancellationToken cancellationToken = default(CancellationToken))
	{
		if (cancellationToken.IsCancellationRequested)
		{
			throw new TaskCanceledException(ueuctb.gpdtli(90790));
		}
		TaskCompletionSource<int> completion = new TaskCompletionSource<int>();
		// The callback is installed before kouvvt runs, so it is in place when the run begins.
		kouvvs(userData => completion.TrySetResult(0), 0);
		cancellationToken.Register(() =>
		{
			// The check skips kouvvw when the callback has already completed the task.
			if (!completion.Task.IsCompleted)
			{
				completion.TrySetCanceled();
				kouvvw();
			}
		});
		kouvvt();
		await completion.Task;
	}

	public unsafe void kouvvs(Action<nint> callback, nint userData = default(nint))
	{
		ueucpu callbackDelegate = data => callback((IntPtr)data);
		nativeCallback = callbackDelegate;
		ueucqa.kmttfl callbackInfo = default(ueucqa.kmttfl);
		// The function pointer comes from the delegate stored in nativeCallback.
		callbackInfo.buteuw = (delegate*<void*, void>)(void*)Marshal.GetFunctionPointerForDelegate<ueucpu>(callbackDelegate);
		callbackInfo.buteux = (void*)userData;
		ueucqv.lholyr(ueucqo.itcpxx.xxaoxl((ueucqa.kmttfk*)(void*)iwjssc, &callbackInfo), null);
	}

	public unsafe void kouvvt()
	{
		ueucqv.lholyr(ueucqo.itcpxx.xxaoxi((ueucqa.kmttfk*)(void*)iwjssc), null);
	}

	public unsafe void kouvvu()
	{
		ueucqv.lholyr(ueucqo.itcpxx.xxaoxj((ueucqa.kmttfk*)(void*)iwjssc), null);
	}

	public unsafe bool kouvvv(TimeSpan timeout)
	{
		// Milliseconds are truncated to a long, so 2.7 ms becomes 2.
		ueucpx status = ueucqo.itcpxx.xxaoxk((ueucqa.kmttfk*)(void*)iwjssc, (long)timeout.TotalMilliseconds);
		// The ylvhre status means the wait ran out, and it is returned as false instead of being
		// passed on to lholyr.
		if (status == ueucpx.ylvhre)
		{
			return false;
		}
		ueucqv.lholyr(status, null);
		return true;
	}

	public unsafe void kouvvw()
	{
		ueucqv.lholyr(ueucqo.itcpxx.xxaoxh((ueucqa.kmttfk*)(void*)iwjssc), null);
	}

	protected override unsafe void yngfaq()
	{
		ueucqo.itcpxx.xxaoxm((ueucqa.kmttfk*)(void*)iwjssc);
	}
}
