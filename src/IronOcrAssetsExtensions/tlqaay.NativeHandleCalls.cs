/*
 * Routes operations on a native handle, held in ubvcgw by the nested ytkirs class, to one of two
 * native binding sets chosen on each call by the static flag tlqabd.chncsp. Most methods follow
 * one shape. Enum and integer arguments are widened to native-sized values, and string or
 * byte-buffer arguments are turned into temporary disposable wrappers. The chosen binding is then
 * called with the current handle, and the returned error is checked. Calls that produce a new
 * handle pass it with the error to qaogoq and only then replace ubvcgw; calls without a handle
 * result give the error to eaveqm. The ytkirt class keeps state for a string sequence tied to a
 * tlqaay instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
namespace IronOcr.Assets.Extensions;

internal sealed partial class tlqaay : IDisposable, tlqaoc<byte>, tlqany, IEquatable<tlqaoc<byte>>, IComparable<tlqaoc<byte>>, tlqaav
{
	private sealed partial class ytkirs : tlqabc
	{
		/// <summary>
		/// The enum mode is widened through int and ulong to a native unsigned size, so a mode
		/// whose value is 2 reaches the native call as UIntPtr 2.
		/// </summary>
		public void jdfdln(double first, double second, tlqake mode)
		{
			IntPtr error;
			IntPtr result;
			// The flag is read again on every call, so each call picks xamsvb or xamsvc on its
			// own; both sets take the same arguments in the same order.
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkui(ubvcgw, first, second, (UIntPtr)(ulong)(int)mode, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcvq(ubvcgw, first, second, (UIntPtr)(ulong)(int)mode, out error);
			}
			// The new handle is stored only after qaogoq has seen both the error and the result;
			// if qaogoq throws, the assignment is skipped and ubvcgw keeps the previous handle.
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdlo(int first, int second)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				// Each int is cast to ulong before UIntPtr, so 640 and 480 arrive as native sizes
				// 640 and 480.
				result = ytkirr.xamsvb.ojlkuj(ubvcgw, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcvr(ubvcgw, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdlp(double first, double second)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkuk(ubvcgw, first, second, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcvs(ubvcgw, first, second, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		/// <summary>
		/// The native call returns no handle here, so ubvcgw is left unchanged and only the error
		/// is checked.
		/// </summary>
		public void jdfdlq(bool flag, double first, double second)
		{
			IntPtr error;
			if (tlqabd.chncsp)
			{
				ytkirr.xamsvb.ojlkul(ubvcgw, flag, first, second, out error);
			}
			else
			{
				ytkirr.xamsvc.kkwcvt(ubvcgw, flag, first, second, out error);
			}
			eaveqm(error);
		}

		/// <summary>
		/// count is passed separately instead of being taken from values.Length, so callers must
		/// keep the two consistent.
		/// </summary>
		public void jdfdlr(tlqake mode, tlqalp kind, double[] values, int count)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkum(ubvcgw, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)kind, values, (UIntPtr)(ulong)count, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcvu(ubvcgw, (UIntPtr)(ulong)(int)mode, (UIntPtr)(ulong)(int)kind, values, (UIntPtr)(ulong)count, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdls(double first, double second, double third)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkun(ubvcgw, first, second, third, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcvv(ubvcgw, first, second, third, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdlt(double value)
		{
			IntPtr error;
			if (tlqabd.chncsp)
			{
				ytkirr.xamsvb.ojlkuo(ubvcgw, value, out error);
			}
			else
			{
				ytkirr.xamsvc.kkwcvw(ubvcgw, value, out error);
			}
			eaveqm(error);
		}

		public void jdfdlu(tlqabw source)
		{
			// The source is turned into a disposable wrapper whose handle is lent to the call; the
			// finally disposes it whether the call or qaogoq throws or not.
			tlqaav nativeSource = tlqabw.ohnvsb(source);
			try
			{
				IntPtr error;
				IntPtr result;
				if (tlqabd.chncsp)
				{
					result = ytkirr.xamsvb.ojlkup(ubvcgw, nativeSource.ubvcgw, out error);
				}
				else
				{
					result = ytkirr.xamsvc.kkwcvx(ubvcgw, nativeSource.ubvcgw, out error);
				}
				qaogoq(error, result);
				ubvcgw = result;
			}
			finally
			{
				if (nativeSource != null)
				{
					nativeSource.Dispose();
				}
			}
		}

		public void jdfdlv(tlqaln kind, double value)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkuq(ubvcgw, (UIntPtr)(ulong)(int)kind, value, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcvy(ubvcgw, (UIntPtr)(ulong)(int)kind, value, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdlw(tlqalq kind, int first, int second)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkur(ubvcgw, (UIntPtr)(ulong)(int)kind, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcvz(ubvcgw, (UIntPtr)(ulong)(int)kind, (UIntPtr)(ulong)first, (UIntPtr)(ulong)second, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		/// <summary>
		/// Unlike the mutating methods, the produced handle is returned to the caller and ubvcgw is
		/// not replaced.
		/// </summary>
		public IntPtr jdfdlx()
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkus(ubvcgw, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwa(ubvcgw, out error);
			}
			// The error is handled inline instead of through qaogoq. With no error, the result is
			// returned. A tlqamg error frees any non-zero result through tlqabt.jyasgc before
			// throwing. Any other error goes to eaveqm, and the result is still returned if eaveqm
			// does not throw.
			tlqamr exception = tlqaas.Create(error);
			if (exception == null)
			{
				return result;
			}
			if (exception is tlqamg)
			{
				if (result != IntPtr.Zero)
				{
					tlqabt.jyasgc(result);
				}
				throw exception;
			}
			eaveqm(exception);
			return result;
		}

		public void jdfdly(tlqaoc<byte> data)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				// data is converted inline by tlqagg.avvsnx; no wrapper is created, so nothing is
				// disposed afterwards.
				result = ytkirr.xamsvb.ojlkut(ubvcgw, tlqagg.avvsnx(data), out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwb(ubvcgw, tlqagg.avvsnx(data), out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdlz(tlqaoc<byte> data)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkuu(ubvcgw, tlqagg.avvsnx(data), out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwc(ubvcgw, tlqagg.avvsnx(data), out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdma()
		{
			IntPtr error;
			if (tlqabd.chncsp)
			{
				ytkirr.xamsvb.ojlkuv(ubvcgw, out error);
			}
			else
			{
				ytkirr.xamsvc.kkwcwd(ubvcgw, out error);
			}
			eaveqm(error);
		}

		public IntPtr jdfdmb(tlqaoc<byte> data, tlqakr kind, double value, out tlqabw output, out double score)
		{
			// An empty output wrapper is created first so the native call can fill it through its
			// handle.
			tlqaav nativeOutput = tlqabw.ohnvsb();
			try
			{
				IntPtr outputHandle = nativeOutput.ubvcgw;
				// error starts at IntPtr.Zero here, while the other methods leave it to the out
				// argument.
				IntPtr error = IntPtr.Zero;
				IntPtr result;
				if (tlqabd.chncsp)
				{
					result = ytkirr.xamsvb.ojlkuw(ubvcgw, tlqagg.avvsnx(data), (UIntPtr)(ulong)(int)kind, value, outputHandle, out score, out error);
				}
				else
				{
					result = ytkirr.xamsvc.kkwcwe(ubvcgw, tlqagg.avvsnx(data), (UIntPtr)(ulong)(int)kind, value, outputHandle, out score, out error);
				}
				// output is built from the filled wrapper before qaogoq runs and before the
				// finally disposes the wrapper, so output is assigned even when qaogoq then
				// throws.
				output = tlqabw.ohnvsb(nativeOutput);
				qaogoq(error, result);
				// The handle goes back to the caller; ubvcgw is not changed by this method.
				return result;
			}
			finally
			{
				if (nativeOutput != null)
				{
					nativeOutput.Dispose();
				}
			}
		}

		public void jdfdmc(tlqaln kind, double value)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkux(ubvcgw, (UIntPtr)(ulong)(int)kind, value, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwf(ubvcgw, (UIntPtr)(ulong)(int)kind, value, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdmd(tlqaoc<byte> data)
		{
			IntPtr error;
			if (tlqabd.chncsp)
			{
				ytkirr.xamsvb.ojlkuy(ubvcgw, tlqagg.avvsnx(data), out error);
			}
			else
			{
				ytkirr.xamsvc.kkwcwg(ubvcgw, tlqagg.avvsnx(data), out error);
			}
			eaveqm(error);
		}

		public void jdfdme(double value, tlqake mode)
		{
			IntPtr error;
			if (tlqabd.chncsp)
			{
				ytkirr.xamsvb.ojlkuz(ubvcgw, value, (UIntPtr)(ulong)(int)mode, out error);
			}
			else
			{
				ytkirr.xamsvc.kkwcwh(ubvcgw, value, (UIntPtr)(ulong)(int)mode, out error);
			}
			eaveqm(error);
		}

		public void jdfdmf(string text)
		{
			// The string is converted by tlqagz.hmksbw into a wrapper that lives only for this
			// call.
			tlqaav nativeText = tlqagz.hmksbw(text);
			try
			{
				IntPtr error;
				IntPtr result;
				if (tlqabd.chncsp)
				{
					result = ytkirr.xamsvb.ojlkva(ubvcgw, nativeText.ubvcgw, out error);
				}
				else
				{
					result = ytkirr.xamsvc.kkwcwi(ubvcgw, nativeText.ubvcgw, out error);
				}
				qaogoq(error, result);
				ubvcgw = result;
			}
			finally
			{
				if (nativeText != null)
				{
					nativeText.Dispose();
				}
			}
		}

		public void jdfdmg(string text, tlqajr<byte> data)
		{
			tlqaav nativeText = tlqagz.hmksbw(text);
			try
			{
				// The wrappers sit in nested try blocks, so the data wrapper is disposed first and
				// then the text wrapper. If creating the data wrapper throws, the text wrapper is
				// still disposed.
				tlqaav nativeData = tlqaao.liqwtz(data);
				try
				{
					IntPtr error;
					IntPtr result;
					if (tlqabd.chncsp)
					{
						result = ytkirr.xamsvb.ojlkvb(ubvcgw, nativeText.ubvcgw, nativeData.ubvcgw, out error);
					}
					else
					{
						result = ytkirr.xamsvc.kkwcwj(ubvcgw, nativeText.ubvcgw, nativeData.ubvcgw, out error);
					}
					qaogoq(error, result);
					ubvcgw = result;
				}
				finally
				{
					if (nativeData != null)
					{
						nativeData.Dispose();
					}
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

		public void jdfdmh(tlqajr<byte> data, bool flag)
		{
			// Byte data of type tlqajr is wrapped by tlqaao.liqwtz and released in the finally;
			// the flag is passed through unchanged.
			tlqaav nativeData = tlqaao.liqwtz(data);
			try
			{
				IntPtr error;
				if (tlqabd.chncsp)
				{
					ytkirr.xamsvb.ojlkvc(ubvcgw, nativeData.ubvcgw, flag, out error);
				}
				else
				{
					ytkirr.xamsvc.kkwcwk(ubvcgw, nativeData.ubvcgw, flag, out error);
				}
				eaveqm(error);
			}
			finally
			{
				if (nativeData != null)
				{
					nativeData.Dispose();
				}
			}
		}

		public void jdfdmi(tlqajr<byte> first, tlqajr<byte> second, bool flag)
		{
			// Same nesting as for text and data: the second wrapper is disposed before the first,
			// and the first is disposed even if creating the second fails.
			tlqaav nativeFirst = tlqaao.liqwtz(first);
			try
			{
				tlqaav nativeSecond = tlqaao.liqwtz(second);
				try
				{
					IntPtr error;
					if (tlqabd.chncsp)
					{
						ytkirr.xamsvb.ojlkvd(ubvcgw, nativeFirst.ubvcgw, nativeSecond.ubvcgw, flag, out error);
					}
					else
					{
						ytkirr.xamsvc.kkwcwl(ubvcgw, nativeFirst.ubvcgw, nativeSecond.ubvcgw, flag, out error);
					}
					eaveqm(error);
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
		/// Takes only the current handle; ubvcgw becomes the returned handle once qaogoq has run.
		/// </summary>
		public void jdfdmj()
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkve(ubvcgw, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwm(ubvcgw, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdmk()
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkvf(ubvcgw, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwn(ubvcgw, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdml()
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkvg(ubvcgw, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwo(ubvcgw, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		/// <summary>
		/// Like jdfdlx, the handle is returned without being stored, but errors go through qaogoq
		/// rather than the inline tlqamg check.
		/// </summary>
		public IntPtr jdfdmm()
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkvh(ubvcgw, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwp(ubvcgw, out error);
			}
			qaogoq(error, result);
			return result;
		}

		public void jdfdmn(double first, double second, double third, double fourth, tlqake mode)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkvi(ubvcgw, first, second, third, fourth, (UIntPtr)(ulong)(int)mode, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwq(ubvcgw, first, second, third, fourth, (UIntPtr)(ulong)(int)mode, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdmo(double first, double second, int third, int fourth)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				// These two ints go through IntPtr, a signed native integer, unlike the UIntPtr
				// casts elsewhere, so a value such as -5 stays -5.
				result = ytkirr.xamsvb.ojlkvj(ubvcgw, first, second, (IntPtr)third, (IntPtr)fourth, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwr(ubvcgw, first, second, (IntPtr)third, (IntPtr)fourth, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdmp(tlqaln kind, double first, double second)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkvk(ubvcgw, (UIntPtr)(ulong)(int)kind, first, second, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcws(ubvcgw, (UIntPtr)(ulong)(int)kind, first, second, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdmq(double first, double second)
		{
			IntPtr error;
			IntPtr result;
			if (tlqabd.chncsp)
			{
				result = ytkirr.xamsvb.ojlkvl(ubvcgw, first, second, out error);
			}
			else
			{
				result = ytkirr.xamsvc.kkwcwt(ubvcgw, first, second, out error);
			}
			qaogoq(error, result);
			ubvcgw = result;
		}

		public void jdfdmr(string text, tlqake mode)
		{
			tlqaav nativeText = tlqagz.hmksbw(text);
			try
			{
				IntPtr error;
				if (tlqabd.chncsp)
				{
					ytkirr.xamsvb.ojlkvm(ubvcgw, nativeText.ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
				}
				else
				{
					ytkirr.xamsvc.kkwcwu(ubvcgw, nativeText.ubvcgw, (UIntPtr)(ulong)(int)mode, out error);
				}
				eaveqm(error);
			}
			finally
			{
				if (nativeText != null)
				{
					nativeText.Dispose();
				}
			}
		}

		public void jdfdms(tlqaqz<byte> data)
		{
			// Data of type tlqaqz is wrapped by tlqabl.jkvjhf and disposed after the call.
			tlqaav nativeData = tlqabl.jkvjhf(data);
			try
			{
				IntPtr error;
				if (tlqabd.chncsp)
				{
					ytkirr.xamsvb.ojlkvn(ubvcgw, nativeData.ubvcgw, out error);
				}
				else
				{
					ytkirr.xamsvc.kkwcwv(ubvcgw, nativeData.ubvcgw, out error);
				}
				eaveqm(error);
			}
			finally
			{
				if (nativeData != null)
				{
					nativeData.Dispose();
				}
			}
		}

		public void jdfdmt(tlqaqz<byte> data, tlqaay.ytkiro first, tlqaay.ytkirp second, tlqaay.ytkirq third, tlqaay.ytkiro fourth)
		{
			tlqaav nativeData = tlqabl.jkvjhf(data);
			try
			{
				IntPtr error;
				if (tlqabd.chncsp)
				{
					// The four nested-type arguments go to the binding as they are; only data
					// needs a wrapper.
					ytkirr.xamsvb.ojlkvo(ubvcgw, nativeData.ubvcgw, first, second, third, fourth, out error);
				}
				else
				{
					ytkirr.xamsvc.kkwcww(ubvcgw, nativeData.ubvcgw, first, second, third, fourth, out error);
				}
				eaveqm(error);
			}
			finally
			{
				if (nativeData != null)
				{
					nativeData.Dispose();
				}
			}
		}
	}

	private sealed partial class ytkirt : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
	{
		/// <summary>
		/// State value supplied at construction.
		/// </summary>
		private int wkosfm;

		private string wkosfn;

		/// <summary>
		/// Managed thread id of the thread that created this instance, captured in the constructor.
		/// </summary>
		private int wkosfo;

		/// <summary>
		/// The tlqaay instance this sequence belongs to; it is a public field, so it is set after
		/// construction rather than through the constructor.
		/// </summary>
		public tlqaay wkosfp;

		[DebuggerHidden]
		public ytkirt(int state)
		{
			wkosfm = state;
			wkosfo = Thread.CurrentThread.ManagedThreadId;
		}

		/// <summary>
		/// Empty body: disposing this object releases nothing and leaves its fields as they were.
		/// </summary>
		[DebuggerHidden]
		void IDisposable.Dispose()
		{
		}
	}
}
