/*
 * Wraps a native object handle held in xaluhm. Each method forwards the call to one of two
 * parallel native entry-point sets: cbubfm when iodhae.ochtgf is set, otherwise cbubfn, with the
 * same arguments. String, settings and byte-channel arguments are first turned into disposable
 * native buffers, which finally blocks release even when the call throws. Most calls report
 * failure through an out error pointer that is handed to nrcuae, ehlipg or iodgzo.Create once the
 * call returns. When a call returns a non-zero handle, that handle replaces xaluhm, so later calls
 * on the same instance reach the new native object.
 */
using IronOcr.Extensions;
using System;
using System.Runtime.CompilerServices;

namespace IronOcr.Extensions
{
	internal sealed partial class iodham : iodhjo<byte>, iodhjk, IDisposable, IEquatable<iodhjo<byte>>, IComparable<iodhjo<byte>>, iodhau
	{
		private sealed partial class cspqqp : iodhaw
		{
			/// <summary>
			/// Reads a string from the native object. The returned pointer is converted by
			/// iodhak.iayiah, and no error slot is passed for this call.
			/// </summary>
			public string dylpuu()
			{
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyils(this.xaluhm);
				}
				else
				{
					result = cspqqo.cbubfn.pglwym(this.xaluhm);
				}
				return iodhak.iayiah(result);
			}

			/// <summary>
			/// Same shape as dylpuu but uses a different entry-point pair; the pointer is converted
			/// through iodhak.iayiah.
			/// </summary>
			public string dylpuv()
			{
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyilt(this.xaluhm);
				}
				else
				{
					result = cspqqo.cbubfn.pglwyn(this.xaluhm);
				}
				return iodhak.iayiah(result);
			}

			/// <summary>
			/// A third string read with the same shape: no error slot, and the pointer goes to
			/// iodhak.iayiah.
			/// </summary>
			public string dylpuw()
			{
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyilu(this.xaluhm);
				}
				else
				{
					result = cspqqo.cbubfn.pglwyo(this.xaluhm);
				}
				return iodhak.iayiah(result);
			}

			/// <summary>
			/// Converts value into a native text buffer and passes it with the handle. The returned
			/// pointer is wrapped by iodhbv.akiacn only after the error slot has gone through
			/// nrcuae.
			/// </summary>
			public iodhbv dylpux(string value)
			{
				iodhau nativeText = iodhak.iayiaf(value);
				try
				{
					IntPtr source = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
					{
						result = cspqqo.cbubfm.iwyilv(this.xaluhm, nativeText.xaluhm, out source);
					}
					else
					{
						result = cspqqo.cbubfn.pglwyp(this.xaluhm, nativeText.xaluhm, out source);
					}
					nrcuae(source);
					return iodhbv.akiacn(result);
				}
				finally
				{
					// The native text buffer is disposed whether the native call returned or
					// threw.
					if (nativeText != null)
					{
						nativeText.Dispose();
					}
				}
			}

			/// <summary>
			/// Returns the raw pointer unchanged after the error check; how to interpret or release
			/// it is left to the caller.
			/// </summary>
			public IntPtr dylpuy()
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyilw(this.xaluhm, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwyq(this.xaluhm, out source);
				}
				nrcuae(source);
				return result;
			}

			/// <summary>
			/// Same pattern as dylpuy with another entry-point pair: check the error slot, then
			/// return the raw pointer.
			/// </summary>
			public IntPtr dylpuz()
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyilx(this.xaluhm, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwyr(this.xaluhm, out source);
				}
				nrcuae(source);
				return result;
			}

			/// <summary>
			/// The enum goes through int and ulong into UIntPtr, so a member whose value is 2
			/// reaches native code as 2.
			/// </summary>
			public void dylpva(iodhgz kind)
			{
				IntPtr source = IntPtr.Zero;
				if (iodhae.ochtgf)
				{
					cspqqo.cbubfm.iwyily(this.xaluhm, (UIntPtr)(ulong)(int)kind, out source);
				}
				else
				{
					cspqqo.cbubfn.pglwys(this.xaluhm, (UIntPtr)(ulong)(int)kind, out source);
				}
				nrcuae(source);
			}

			/// <summary>
			/// The other image contributes its native handle through iodham.wpeqmk; this object's
			/// handle is not replaced.
			/// </summary>
			public void dylpvb(iodhjk image)
			{
				IntPtr source = IntPtr.Zero;
				if (iodhae.ochtgf)
				{
					cspqqo.cbubfm.iwyilz(this.xaluhm, iodham.wpeqmk(image), out source);
				}
				else
				{
					cspqqo.cbubfn.pglwyt(this.xaluhm, iodham.wpeqmk(image), out source);
				}
				nrcuae(source);
			}

			/// <summary>
			/// A query with no error slot: the native bool is returned directly.
			/// </summary>
			public bool dylpvc(iodhgy kind)
			{
				bool result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyima(this.xaluhm, (UIntPtr)(ulong)(int)kind);
				}
				else
				{
					result = cspqqo.cbubfn.pglwyu(this.xaluhm, (UIntPtr)(ulong)(int)kind);
				}
				return result;
			}

			/// <summary>
			/// The text is converted into a native buffer for the duration of the query only, and
			/// the bool result is returned as-is.
			/// </summary>
			public bool dylpvd(string text)
			{
				iodhau nativeText = iodhak.iayiaf(text);
				try
				{
					bool result;
					if (iodhae.ochtgf)
					{
						result = cspqqo.cbubfm.iwyimb(this.xaluhm, nativeText.xaluhm);
					}
					else
					{
						result = cspqqo.cbubfn.pglwyv(this.xaluhm, nativeText.xaluhm);
					}
					return result;
				}
				finally
				{
					if (nativeText != null)
					{
						nativeText.Dispose();
					}
				}
			}

			/// <summary>
			/// Returns a pointer plus its length through the out parameter. Here errors are turned
			/// into an exception object instead of going to nrcuae.
			/// </summary>
			public IntPtr dylpve(out UIntPtr length)
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyimc(this.xaluhm, out length, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwyw(this.xaluhm, out length, out source);
				}
				// iodgzo.Create builds an error object from the slot; null means the call
				// succeeded, and the pointer is returned.
				iodhie error = iodgzo.Create(source);
				if (error == null)
				{
					return result;
				}
				// Errors of any type other than iodhht are passed to nrcuaf, and the pointer is
				// still returned to the caller.
				if (!(error is iodhht))
				{
					nrcuaf(error);
					return result;
				}
				// For an iodhht error, a non-zero pointer is handed to iodgwa.pjjjrh before the
				// throw, so the caller never receives it.
				if (result != IntPtr.Zero)
				{
					iodgwa.pjjjrh(result);
				}
				throw error;
			}

			/// <summary>
			/// Each int is widened to ulong and then to UIntPtr, so 640 is passed as 640.
			/// </summary>
			public void dylpvf(int first, int second, int third)
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyimd(this.xaluhm, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, (UIntPtr)(ulong)third, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwyx(this.xaluhm, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, (UIntPtr)(ulong)third, out source);
				}
				// ehlipg receives both the error slot and the new handle. Only a non-zero handle
				// replaces xaluhm, so a zero return leaves the current native object in place.
				ehlipg(source, result);
				if (result != IntPtr.Zero)
				{
					xaluhm = result;
				}
			}

			/// <summary>
			/// Passes a double unchanged and an iodhha enum as a UIntPtr. A non-zero returned
			/// handle becomes the new xaluhm.
			/// </summary>
			public void dylpvg(double amount, iodhha kind)
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyime(this.xaluhm, amount, (UIntPtr)(ulong)(int)kind, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwyy(this.xaluhm, amount, (UIntPtr)(ulong)(int)kind, out source);
				}
				ehlipg(source, result);
				if (result != IntPtr.Zero)
				{
					xaluhm = result;
				}
			}

			/// <summary>
			/// Combines a native text buffer with an iodhha enum. The handle swap happens inside
			/// the try, so the buffer is disposed after xaluhm is updated.
			/// </summary>
			public void dylpvh(string text, iodhha kind)
			{
				iodhau nativeText = iodhak.iayiaf(text);
				try
				{
					IntPtr source = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
					{
						result = cspqqo.cbubfm.iwyimf(this.xaluhm, nativeText.xaluhm, (UIntPtr)(ulong)(int)kind, out source);
					}
					else
					{
						result = cspqqo.cbubfn.pglwyz(this.xaluhm, nativeText.xaluhm, (UIntPtr)(ulong)(int)kind, out source);
					}
					ehlipg(source, result);
					if (result != IntPtr.Zero)
					{
						xaluhm = result;
					}
				}
				finally
				{
					if (nativeText != null)
					{
						nativeText.Dispose();
					}
				}
			}

			/// <summary>
			/// Two ints and a double are passed; the call returns no handle, so xaluhm is never
			/// replaced here.
			/// </summary>
			public void dylpvi(int first, int second, double amount)
			{
				IntPtr source = IntPtr.Zero;
				if (iodhae.ochtgf)
				{
					cspqqo.cbubfm.iwyimg(this.xaluhm, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, amount, out source);
				}
				else
				{
					cspqqo.cbubfn.pglwza(this.xaluhm, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, amount, out source);
				}
				nrcuae(source);
			}

			/// <summary>
			/// Two doubles are passed unchanged; a non-zero result replaces the handle after
			/// ehlipg.
			/// </summary>
			public void dylpvj(double first, double second)
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyimh(this.xaluhm, first, second, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwzb(this.xaluhm, first, second, out source);
				}
				ehlipg(source, result);
				if (result != IntPtr.Zero)
				{
					xaluhm = result;
				}
			}

			/// <summary>
			/// Three doubles plus an iodhfr enum; only the error slot is checked, and the handle
			/// stays the same.
			/// </summary>
			public void dylpvk(double first, double second, double third, iodhfr kind)
			{
				IntPtr source = IntPtr.Zero;
				if (iodhae.ochtgf)
				{
					cspqqo.cbubfm.iwyimi(this.xaluhm, first, second, third, (UIntPtr)(ulong)(int)kind, out source);
				}
				else
				{
					cspqqo.cbubfn.pglwzc(this.xaluhm, first, second, third, (UIntPtr)(ulong)(int)kind, out source);
				}
				nrcuae(source);
			}

			/// <summary>
			/// Converts both byte-channel values through iodgvz.ybbrhf. The nested try blocks
			/// dispose the second buffer before the first, and still dispose the first if
			/// converting the second throws.
			/// </summary>
			public void dylpvl(iodhfe<byte> first, iodhfe<byte> second, iodhfr kind, bool flag)
			{
				iodhau nativeFirst = iodgvz.ybbrhf(first);
				try
				{
					iodhau nativeSecond = iodgvz.ybbrhf(second);
					try
					{
						IntPtr source = IntPtr.Zero;
						if (iodhae.ochtgf)
						{
							cspqqo.cbubfm.iwyimj(this.xaluhm, nativeFirst.xaluhm, nativeSecond.xaluhm, (UIntPtr)(ulong)(int)kind, flag, out source);
						}
						else
						{
							cspqqo.cbubfn.pglwzd(this.xaluhm, nativeFirst.xaluhm, nativeSecond.xaluhm, (UIntPtr)(ulong)(int)kind, flag, out source);
						}
						nrcuae(source);
					}
					finally
					{
						if (nativeSecond != null)
						{
							nativeSecond.Dispose();
						}
					}
				}
				finally
				{
					if (nativeFirst != null)
					{
						nativeFirst.Dispose();
					}
				}
			}

			/// <summary>
			/// Same argument shape as dylpvk but a different entry-point pair; no handle is
			/// returned.
			/// </summary>
			public void dylpvm(double first, double second, double third, iodhfr kind)
			{
				IntPtr source = IntPtr.Zero;
				if (iodhae.ochtgf)
				{
					cspqqo.cbubfm.iwyimk(this.xaluhm, first, second, third, (UIntPtr)(ulong)(int)kind, out source);
				}
				else
				{
					cspqqo.cbubfn.pglwze(this.xaluhm, first, second, third, (UIntPtr)(ulong)(int)kind, out source);
				}
				nrcuae(source);
			}

			/// <summary>
			/// Two doubles; the error slot goes to nrcuae and nothing is returned.
			/// </summary>
			public void dylpvn(double first, double second)
			{
				IntPtr source = IntPtr.Zero;
				if (iodhae.ochtgf)
				{
					cspqqo.cbubfm.iwyiml(this.xaluhm, first, second, out source);
				}
				else
				{
					cspqqo.cbubfn.pglwzf(this.xaluhm, first, second, out source);
				}
				nrcuae(source);
			}

			/// <summary>
			/// Text plus two doubles. The returned handle, if non-zero, replaces xaluhm before the
			/// text buffer is disposed.
			/// </summary>
			public void dylpvo(string text, double first, double second)
			{
				iodhau nativeText = iodhak.iayiaf(text);
				try
				{
					IntPtr source = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
					{
						result = cspqqo.cbubfm.iwyimm(this.xaluhm, nativeText.xaluhm, first, second, out source);
					}
					else
					{
						result = cspqqo.cbubfn.pglwzg(this.xaluhm, nativeText.xaluhm, first, second, out source);
					}
					ehlipg(source, result);
					if (result != IntPtr.Zero)
					{
						xaluhm = result;
					}
				}
				finally
				{
					if (nativeText != null)
					{
						nativeText.Dispose();
					}
				}
			}

			/// <summary>
			/// Two doubles and an iodhfr enum; follows the ehlipg-then-replace pattern.
			/// </summary>
			public void dylpvp(double first, double second, iodhfr kind)
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyimn(this.xaluhm, first, second, (UIntPtr)(ulong)(int)kind, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwzh(this.xaluhm, first, second, (UIntPtr)(ulong)(int)kind, out source);
				}
				ehlipg(source, result);
				if (result != IntPtr.Zero)
				{
					xaluhm = result;
				}
			}

			/// <summary>
			/// Takes no arguments beyond the handle, yet may still swap xaluhm for the returned
			/// handle.
			/// </summary>
			public void dylpvq()
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyimo(this.xaluhm, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwzi(this.xaluhm, out source);
				}
				ehlipg(source, result);
				if (result != IntPtr.Zero)
				{
					xaluhm = result;
				}
			}

			/// <summary>
			/// Settings are converted by iodhbh.itoiph and the other image's handle comes from
			/// iodham.wpeqmk. The bool result is returned only after nrcuae handles the error slot.
			/// </summary>
			public bool dylpvr(iodhjk image, iodhmt settings)
			{
				iodhau nativeSettings = iodhbh.itoiph(settings);
				try
				{
					IntPtr source = IntPtr.Zero;
					bool result;
					if (iodhae.ochtgf)
					{
						result = cspqqo.cbubfm.iwyimp(this.xaluhm, iodham.wpeqmk(image), nativeSettings.xaluhm, out source);
					}
					else
					{
						result = cspqqo.cbubfn.pglwzj(this.xaluhm, iodham.wpeqmk(image), nativeSettings.xaluhm, out source);
					}
					nrcuae(source);
					return result;
				}
				finally
				{
					if (nativeSettings != null)
					{
						nativeSettings.Dispose();
					}
				}
			}

			/// <summary>
			/// Same arguments as dylpvi, but this entry point returns a handle that may replace
			/// xaluhm.
			/// </summary>
			public void dylpvs(int first, int second, double amount)
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyimq(this.xaluhm, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, amount, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwzk(this.xaluhm, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, amount, out source);
				}
				ehlipg(source, result);
				if (result != IntPtr.Zero)
				{
					xaluhm = result;
				}
			}

			/// <summary>
			/// Handle-only call using the ehlipg-then-replace pattern.
			/// </summary>
			public void dylpvt()
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyimr(this.xaluhm, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwzl(this.xaluhm, out source);
				}
				ehlipg(source, result);
				if (result != IntPtr.Zero)
				{
					xaluhm = result;
				}
			}

			/// <summary>
			/// Same error flow as dylpve, but for an iodhht error the pointer is handed to
			/// iodhbl.ttjnnm before the throw.
			/// </summary>
			public IntPtr dylpvu()
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyims(this.xaluhm, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwzm(this.xaluhm, out source);
				}
				iodhie error = iodgzo.Create(source);
				if (error == null)
				{
					return result;
				}
				if (!(error is iodhht))
				{
					nrcuaf(error);
					return result;
				}
				if (result != IntPtr.Zero)
				{
					iodhbl.ttjnnm(result);
				}
				throw error;
			}

			/// <summary>
			/// Passes text only; no result, and the error slot goes to nrcuae.
			/// </summary>
			public void dylpvv(string text)
			{
				iodhau nativeText = iodhak.iayiaf(text);
				try
				{
					IntPtr source = IntPtr.Zero;
					if (iodhae.ochtgf)
					{
						cspqqo.cbubfm.iwyimt(this.xaluhm, nativeText.xaluhm, out source);
					}
					else
					{
						cspqqo.cbubfn.pglwzn(this.xaluhm, nativeText.xaluhm, out source);
					}
					nrcuae(source);
				}
				finally
				{
					if (nativeText != null)
					{
						nativeText.Dispose();
					}
				}
			}

			/// <summary>
			/// Returns a pointer and its length. For an iodhht error, a non-zero pointer goes to
			/// iodhbt.sgkcqf and the error is thrown.
			/// </summary>
			public IntPtr dylpvw(out UIntPtr length)
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyimu(this.xaluhm, out length, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwzo(this.xaluhm, out length, out source);
				}
				iodhie error = iodgzo.Create(source);
				if (error == null)
				{
					return result;
				}
				if (!(error is iodhht))
				{
					nrcuaf(error);
					return result;
				}
				if (result != IntPtr.Zero)
				{
					iodhbt.sgkcqf(result);
				}
				throw error;
			}

			/// <summary>
			/// Two enums and an int are widened to UIntPtr (a count of 3 is passed as 3), along
			/// with the text buffer; a non-zero result replaces xaluhm.
			/// </summary>
			public void dylpvx(iodhgt kind, string text, iodhfr channels, int count)
			{
				iodhau nativeText = iodhak.iayiaf(text);
				try
				{
					IntPtr source = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
					{
						result = cspqqo.cbubfm.iwyimv(this.xaluhm, (UIntPtr)(ulong)(int)kind, nativeText.xaluhm, (UIntPtr)(ulong)(int)channels, (UIntPtr)(ulong)count, out source);
					}
					else
					{
						result = cspqqo.cbubfn.pglwzp(this.xaluhm, (UIntPtr)(ulong)(int)kind, nativeText.xaluhm, (UIntPtr)(ulong)(int)channels, (UIntPtr)(ulong)count, out source);
					}
					ehlipg(source, result);
					if (result != IntPtr.Zero)
					{
						xaluhm = result;
					}
				}
				finally
				{
					if (nativeText != null)
					{
						nativeText.Dispose();
					}
				}
			}

			/// <summary>
			/// Three doubles; ehlipg sees the result before any handle swap.
			/// </summary>
			public void dylpvy(double first, double second, double third)
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyimw(this.xaluhm, first, second, third, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwzq(this.xaluhm, first, second, third, out source);
				}
				ehlipg(source, result);
				if (result != IntPtr.Zero)
				{
					xaluhm = result;
				}
			}

			/// <summary>
			/// A bool and an iodhfr enum are passed; only the error slot is checked.
			/// </summary>
			public void dylpvz(bool flag, iodhfr kind)
			{
				IntPtr source = IntPtr.Zero;
				if (iodhae.ochtgf)
				{
					cspqqo.cbubfm.iwyimx(this.xaluhm, flag, (UIntPtr)(ulong)(int)kind, out source);
				}
				else
				{
					cspqqo.cbubfn.pglwzr(this.xaluhm, flag, (UIntPtr)(ulong)(int)kind, out source);
				}
				nrcuae(source);
			}

			/// <summary>
			/// Handle-only call with no result; nrcuae receives the error slot.
			/// </summary>
			public void dylpwa()
			{
				IntPtr source = IntPtr.Zero;
				if (iodhae.ochtgf)
				{
					cspqqo.cbubfm.iwyimy(this.xaluhm, out source);
				}
				else
				{
					cspqqo.cbubfn.pglwzs(this.xaluhm, out source);
				}
				nrcuae(source);
			}

			/// <summary>
			/// Two doubles; a non-zero returned handle replaces xaluhm, and a zero one keeps the
			/// current handle.
			/// </summary>
			public void dylpwb(double first, double second)
			{
				IntPtr source = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
				{
					result = cspqqo.cbubfm.iwyimz(this.xaluhm, first, second, out source);
				}
				else
				{
					result = cspqqo.cbubfn.pglwzt(this.xaluhm, first, second, out source);
				}
				ehlipg(source, result);
				if (result != IntPtr.Zero)
				{
					xaluhm = result;
				}
			}
		}
	}
}
