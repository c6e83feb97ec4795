/*
 * Wraps native calls made through the handle held in xaluhm. Each method picks one of two native
 * binding sets, cspqqo.cbubfm when iodhae.ochtgf is true and cspqqo.cbubfn otherwise, and passes
 * the same arguments to either one. Most calls fill an error pointer that is then checked, either
 * by nrcuae alone or, for calls that return a new handle, by ehlipg before that handle replaces
 * xaluhm. Managed arguments such as strings, regions and pages are first turned into temporary
 * handles, which are disposed in finally blocks after the native call returns or throws.
 */
#nullable enable

namespace IronOcr.Extensions
{
	using System;

	internal sealed partial class iodham : iodhjo<byte>, iodhau
	{
		private sealed partial class cspqqp : iodhaw
		{
			/// <summary>
			/// The flags enum is widened through ulong to a native-width unsigned value, and the
			/// error pointer starts at zero so that nrcuae sees zero when the native side sets no
			/// error.
			/// </summary>
			public void dylptk(double x, double y, iodhfr flags)
			{
				IntPtr error = IntPtr.Zero;
				if (iodhae.ochtgf)
					cspqqo.cbubfm.iwyiki(xaluhm, x, y, (UIntPtr)(ulong)flags, out error);
				else
					cspqqo.cbubfn.pglwxc(xaluhm, x, y, (UIntPtr)(ulong)flags, out error);
				nrcuae(error);
			}

			/// <summary>
			/// Returns the raw native pointer and fills length from the native side; the caller
			/// owns the returned pointer whenever this method returns normally.
			/// </summary>
			public IntPtr dylptl(out UIntPtr length)
			{
				IntPtr error = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyikj(xaluhm, out length, out error);
				else
					result = cspqqo.cbubfn.pglwxd(xaluhm, out length, out error);

				// iodgzo.Create turns the error pointer into an exception object, or null when
				// there is no error, so the result is returned untouched in that case.
				iodhie? exception = iodgzo.Create(error);
				if (exception == null)
					return result;
				// For an iodhht error the returned pointer cannot reach the caller, so a nonzero
				// one is released through iodhbt.sgkcqf before the throw.
				if (exception is iodhht)
				{
					if (result != IntPtr.Zero)
						iodhbt.sgkcqf(result);
					throw exception;
				}
				// Any other error goes to nrcuaf instead of being thrown here, and if nrcuaf
				// returns, the native result is still handed back.
				nrcuaf(exception);
				return result;
			}

			/// <summary>
			/// Changes the wrapped object with source, where the native call may hand back a
			/// different handle that takes the place of the current one.
			/// </summary>
			public void dylptm(iodhjq source)
			{
				// The temporary handle for source lives only for this call and is disposed in the
				// finally block, even when the native call or ehlipg throws.
				iodhau handle = iodhar.knlmbr(source);
				try
				{
					IntPtr error = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
						result = cspqqo.cbubfm.iwyikk(xaluhm, handle.xaluhm, out error);
					else
						result = cspqqo.cbubfn.pglwxe(xaluhm, handle.xaluhm, out error);
					// ehlipg checks the error before the assignment below, so if it throws, xaluhm
					// keeps its old value.
					ehlipg(error, result);
					// A zero result means no new handle was produced, and the current xaluhm stays
					// in place; the same rule holds in every method below that uses this pattern.
					if (result != IntPtr.Zero)
						xaluhm = result;
				}
				finally
				{
					if (handle != null)
						handle.Dispose();
				}
			}

			/// <summary>
			/// Makes two temporary handles from first and second, nested so that each one is
			/// disposed even when the other's creation or the native call fails.
			/// </summary>
			public void dylptn(iodhjk image, iodhbq first, iodhbr second, iodhfr flags)
			{
				iodhau firstHandle = iodhbq.qkkklu(first);
				try
				{
					iodhau secondHandle = iodhbr.wrikbw(second);
					try
					{
						IntPtr error = IntPtr.Zero;
						if (iodhae.ochtgf)
							cspqqo.cbubfm.iwyikl(xaluhm, iodham.wpeqmk(image), firstHandle.xaluhm, secondHandle.xaluhm, (UIntPtr)(ulong)flags, out error);
						else
							cspqqo.cbubfn.pglwxf(xaluhm, iodham.wpeqmk(image), firstHandle.xaluhm, secondHandle.xaluhm, (UIntPtr)(ulong)flags, out error);
						nrcuae(error);
					}
					finally
					{
						// The inner handle is disposed first, then the outer one in its own
						// finally, which is the reverse of the order in which they were created.
						if (secondHandle != null)
							secondHandle.Dispose();
					}
				}
				finally
				{
					if (firstHandle != null)
						firstHandle.Dispose();
				}
			}

			/// <summary>
			/// The string becomes a native handle through iodhak.iayiaf, and kind is widened to
			/// native width the same way as the flags in the other methods.
			/// </summary>
			public void dylpto(string text, iodhgn kind)
			{
				iodhau textHandle = iodhak.iayiaf(text);
				try
				{
					IntPtr error = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
						result = cspqqo.cbubfm.iwyikm(xaluhm, textHandle.xaluhm, (UIntPtr)(ulong)kind, out error);
					else
						result = cspqqo.cbubfn.pglwxg(xaluhm, textHandle.xaluhm, (UIntPtr)(ulong)kind, out error);
					ehlipg(error, result);
					if (result != IntPtr.Zero)
						xaluhm = result;
				}
				finally
				{
					if (textHandle != null)
						textHandle.Dispose();
				}
			}

			/// <summary>
			/// The returned pointer is passed back raw after the error check, and is not wrapped or
			/// freed here.
			/// </summary>
			public IntPtr dylptp(string text)
			{
				iodhau textHandle = iodhak.iayiaf(text);
				try
				{
					IntPtr error = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
						result = cspqqo.cbubfm.iwyikn(xaluhm, textHandle.xaluhm, out error);
					else
						result = cspqqo.cbubfn.pglwxh(xaluhm, textHandle.xaluhm, out error);
					nrcuae(error);
					// The return value is evaluated before the finally block runs, so the text
					// handle is still alive during the native call.
					return result;
				}
				finally
				{
					if (textHandle != null)
						textHandle.Dispose();
				}
			}

			/// <summary>
			/// The int is cast to a pointer-width signed value, so a negative value keeps its sign.
			/// </summary>
			public void dylptq(int value)
			{
				IntPtr error = IntPtr.Zero;
				if (iodhae.ochtgf)
					cspqqo.cbubfm.iwyiko(xaluhm, (IntPtr)value, out error);
				else
					cspqqo.cbubfn.pglwxi(xaluhm, (IntPtr)value, out error);
				nrcuae(error);
			}

			public void dylptr(string text)
			{
				iodhau textHandle = iodhak.iayiaf(text);
				try
				{
					IntPtr error = IntPtr.Zero;
					if (iodhae.ochtgf)
						cspqqo.cbubfm.iwyikp(xaluhm, textHandle.xaluhm, out error);
					else
						cspqqo.cbubfn.pglwxj(xaluhm, textHandle.xaluhm, out error);
					nrcuae(error);
				}
				finally
				{
					if (textHandle != null)
						textHandle.Dispose();
				}
			}

			/// <summary>
			/// Follows the replace-on-nonzero pattern: the new handle only becomes xaluhm after
			/// ehlipg has accepted the error pointer.
			/// </summary>
			public void dylpts(double value)
			{
				IntPtr error = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyikq(xaluhm, value, out error);
				else
					result = cspqqo.cbubfn.pglwxk(xaluhm, value, out error);
				ehlipg(error, result);
				if (result != IntPtr.Zero)
					xaluhm = result;
			}

			public void dylptt()
			{
				IntPtr error = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyikr(xaluhm, out error);
				else
					result = cspqqo.cbubfn.pglwxl(xaluhm, out error);
				ehlipg(error, result);
				if (result != IntPtr.Zero)
					xaluhm = result;
			}

			/// <summary>
			/// The native result has native width and is cast through uint into the iodhfw enum
			/// once the error check has passed.
			/// </summary>
			public iodhfw dylptu()
			{
				IntPtr error = IntPtr.Zero;
				UIntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyiks(xaluhm, out error);
				else
					result = cspqqo.cbubfn.pglwxm(xaluhm, out error);
				nrcuae(error);
				return (iodhfw)(uint)result;
			}

			public void dylptw(double value)
			{
				IntPtr error = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyiku(xaluhm, value, out error);
				else
					result = cspqqo.cbubfn.pglwxo(xaluhm, value, out error);
				ehlipg(error, result);
				if (result != IntPtr.Zero)
					xaluhm = result;
			}

			public void dylptx(double x, double y)
			{
				IntPtr error = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyikv(xaluhm, x, y, out error);
				else
					result = cspqqo.cbubfn.pglwxp(xaluhm, x, y, out error);
				ehlipg(error, result);
				if (result != IntPtr.Zero)
					xaluhm = result;
			}

			public void dylpty(string text)
			{
				iodhau textHandle = iodhak.iayiaf(text);
				try
				{
					IntPtr error = IntPtr.Zero;
					if (iodhae.ochtgf)
						cspqqo.cbubfm.iwyikw(xaluhm, textHandle.xaluhm, out error);
					else
						cspqqo.cbubfn.pglwxq(xaluhm, textHandle.xaluhm, out error);
					nrcuae(error);
				}
				finally
				{
					if (textHandle != null)
						textHandle.Dispose();
				}
			}

			public void dylptz()
			{
				IntPtr error = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyikx(xaluhm, out error);
				else
					result = cspqqo.cbubfn.pglwxr(xaluhm, out error);
				ehlipg(error, result);
				if (result != IntPtr.Zero)
					xaluhm = result;
			}

			public void dylpua()
			{
				IntPtr error = IntPtr.Zero;
				if (iodhae.ochtgf)
					cspqqo.cbubfm.iwyiky(xaluhm, out error);
				else
					cspqqo.cbubfn.pglwxs(xaluhm, out error);
				nrcuae(error);
			}

			/// <summary>
			/// The image is converted by iodham.wpeqmk and passed directly, so unlike the string
			/// and region arguments no temporary handle needs disposing here.
			/// </summary>
			public bool dylpub(iodhjk image)
			{
				IntPtr error = IntPtr.Zero;
				bool result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyikz(xaluhm, iodham.wpeqmk(image), out error);
				else
					result = cspqqo.cbubfn.pglwxt(xaluhm, iodham.wpeqmk(image), out error);
				nrcuae(error);
				return result;
			}

			/// <summary>
			/// Only region needs a temporary handle; flags and mode are widened through ulong, and
			/// value is passed as is.
			/// </summary>
			public void dylpud(iodhfr flags, iodhbq region, iodhgg mode, double value)
			{
				iodhau regionHandle = iodhbq.qkkklu(region);
				try
				{
					IntPtr error = IntPtr.Zero;
					if (iodhae.ochtgf)
						cspqqo.cbubfm.iwyilb(xaluhm, (UIntPtr)(ulong)flags, regionHandle.xaluhm, (UIntPtr)(ulong)mode, value, out error);
					else
						cspqqo.cbubfn.pglwxv(xaluhm, (UIntPtr)(ulong)flags, regionHandle.xaluhm, (UIntPtr)(ulong)mode, value, out error);
					nrcuae(error);
				}
				finally
				{
					if (regionHandle != null)
						regionHandle.Dispose();
				}
			}

			public void dylpue(iodhfr flags, iodhgg mode, double value)
			{
				IntPtr error = IntPtr.Zero;
				if (iodhae.ochtgf)
					cspqqo.cbubfm.iwyilc(xaluhm, (UIntPtr)(ulong)flags, (UIntPtr)(ulong)mode, value, out error);
				else
					cspqqo.cbubfn.pglwxw(xaluhm, (UIntPtr)(ulong)flags, (UIntPtr)(ulong)mode, value, out error);
				nrcuae(error);
			}

			public void dylpuf(string text, iodhgn kind)
			{
				iodhau textHandle = iodhak.iayiaf(text);
				try
				{
					IntPtr error = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
						result = cspqqo.cbubfm.iwyild(xaluhm, textHandle.xaluhm, (UIntPtr)(ulong)kind, out error);
					else
						result = cspqqo.cbubfn.pglwxx(xaluhm, textHandle.xaluhm, (UIntPtr)(ulong)kind, out error);
					ehlipg(error, result);
					if (result != IntPtr.Zero)
						xaluhm = result;
				}
				finally
				{
					if (textHandle != null)
						textHandle.Dispose();
				}
			}

			public void dylpug()
			{
				IntPtr error = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyile(xaluhm, out error);
				else
					result = cspqqo.cbubfn.pglwxy(xaluhm, out error);
				ehlipg(error, result);
				if (result != IntPtr.Zero)
					xaluhm = result;
			}

			/// <summary>
			/// Two temporary handles are made, one for the page and one for the data buffer, and
			/// they are disposed in reverse order after the native call.
			/// </summary>
			public void dylpuh(iodhbe page, int width, int height, iodhfe<byte> data, bool flag)
			{
				iodhau pageHandle = iodhbe.jmvxov(page);
				try
				{
					iodhau dataHandle = iodgvz.ybbrhf(data);
					try
					{
						IntPtr error = IntPtr.Zero;
						if (iodhae.ochtgf)
							cspqqo.cbubfm.iwyilf(xaluhm, pageHandle.xaluhm, (IntPtr)width, (IntPtr)height, dataHandle.xaluhm, flag, out error);
						else
							cspqqo.cbubfn.pglwxz(xaluhm, pageHandle.xaluhm, (IntPtr)width, (IntPtr)height, dataHandle.xaluhm, flag, out error);
						nrcuae(error);
					}
					finally
					{
						if (dataHandle != null)
							dataHandle.Dispose();
					}
				}
				finally
				{
					if (pageHandle != null)
						pageHandle.Dispose();
				}
			}

			public void dylpui()
			{
				IntPtr error = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyilg(xaluhm, out error);
				else
					result = cspqqo.cbubfn.pglwya(xaluhm, out error);
				ehlipg(error, result);
				if (result != IntPtr.Zero)
					xaluhm = result;
			}

			/// <summary>
			/// Follows the same error handling as dylptl, but the orphaned result is released
			/// through iodhbw.mfnyxu, and the page handle is disposed on every path, including the
			/// throw.
			/// </summary>
			public IntPtr dylpuj(iodhbe page, bool flag)
			{
				iodhau pageHandle = iodhbe.jmvxov(page);
				try
				{
					IntPtr error = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
						result = cspqqo.cbubfm.iwyilh(xaluhm, pageHandle.xaluhm, flag, out error);
					else
						result = cspqqo.cbubfn.pglwyb(xaluhm, pageHandle.xaluhm, flag, out error);

					// When there is no error, the result returns through the finally block, so the
					// page handle is disposed after the native call.
					iodhie? exception = iodgzo.Create(error);
					if (exception == null)
						return result;
					// The release must come before the throw, because once this method exits with
					// an exception nothing else holds the pointer.
					if (exception is iodhht)
					{
						if (result != IntPtr.Zero)
							iodhbw.mfnyxu(result);
						throw exception;
					}
					nrcuaf(exception);
					return result;
				}
				finally
				{
					if (pageHandle != null)
						pageHandle.Dispose();
				}
			}

			/// <summary>
			/// Builds two temporary handles, source through iodhbf.jaehmk and text through
			/// iodhak.iayiaf, and converts the native result to a managed string.
			/// </summary>
			public string dylpuk(iodhmp<byte> source, string text)
			{
				iodhau sourceHandle = iodhbf.jaehmk(source);
				try
				{
					iodhau textHandle = iodhak.iayiaf(text);
					try
					{
						IntPtr error = IntPtr.Zero;
						IntPtr result;
						if (iodhae.ochtgf)
							result = cspqqo.cbubfm.iwyili(xaluhm, sourceHandle.xaluhm, textHandle.xaluhm, out error);
						else
							result = cspqqo.cbubfn.pglwyc(xaluhm, sourceHandle.xaluhm, textHandle.xaluhm, out error);
						nrcuae(error);
						// iodhak.iayiai runs before either finally block, so the string is read
						// while both temporary handles are still open.
						return iodhak.iayiai(result);
					}
					finally
					{
						if (textHandle != null)
							textHandle.Dispose();
					}
				}
				finally
				{
					if (sourceHandle != null)
						sourceHandle.Dispose();
				}
			}

			public void dylpul(iodhbq region)
			{
				iodhau regionHandle = iodhbq.qkkklu(region);
				try
				{
					IntPtr error = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
						result = cspqqo.cbubfm.iwyilj(xaluhm, regionHandle.xaluhm, out error);
					else
						result = cspqqo.cbubfn.pglwyd(xaluhm, regionHandle.xaluhm, out error);
					ehlipg(error, result);
					if (result != IntPtr.Zero)
						xaluhm = result;
				}
				finally
				{
					if (regionHandle != null)
						regionHandle.Dispose();
				}
			}

			public void dylpum(string text, iodhfr flags)
			{
				iodhau textHandle = iodhak.iayiaf(text);
				try
				{
					IntPtr error = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
						result = cspqqo.cbubfm.iwyilk(xaluhm, textHandle.xaluhm, (UIntPtr)(ulong)flags, out error);
					else
						result = cspqqo.cbubfn.pglwye(xaluhm, textHandle.xaluhm, (UIntPtr)(ulong)flags, out error);
					ehlipg(error, result);
					if (result != IntPtr.Zero)
						xaluhm = result;
				}
				finally
				{
					if (textHandle != null)
						textHandle.Dispose();
				}
			}

			public void dylpun(double value, iodhfr flags)
			{
				IntPtr error = IntPtr.Zero;
				if (iodhae.ochtgf)
					cspqqo.cbubfm.iwyill(xaluhm, value, (UIntPtr)(ulong)flags, out error);
				else
					cspqqo.cbubfn.pglwyf(xaluhm, value, (UIntPtr)(ulong)flags, out error);
				nrcuae(error);
			}

			public void dylpuo(double x, double y, iodhfr flags)
			{
				IntPtr error = IntPtr.Zero;
				IntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyilm(xaluhm, x, y, (UIntPtr)(ulong)flags, out error);
				else
					result = cspqqo.cbubfn.pglwyg(xaluhm, x, y, (UIntPtr)(ulong)flags, out error);
				ehlipg(error, result);
				if (result != IntPtr.Zero)
					xaluhm = result;
			}

			/// <summary>
			/// This native call takes no error pointer, so no error check follows it; the result is
			/// turned into a string by iodhak.iayiah, not iayiai.
			/// </summary>
			public string dylpup(string text)
			{
				iodhau textHandle = iodhak.iayiaf(text);
				try
				{
					IntPtr result;
					if (iodhae.ochtgf)
						result = cspqqo.cbubfm.iwyiln(xaluhm, textHandle.xaluhm);
					else
						result = cspqqo.cbubfn.pglwyh(xaluhm, textHandle.xaluhm);
					// The conversion runs before the text handle is disposed in the finally block.
					return iodhak.iayiah(result);
				}
				finally
				{
					if (textHandle != null)
						textHandle.Dispose();
				}
			}

			public string dylpuq(string text)
			{
				iodhau textHandle = iodhak.iayiaf(text);
				try
				{
					IntPtr error = IntPtr.Zero;
					IntPtr result;
					if (iodhae.ochtgf)
						result = cspqqo.cbubfm.iwyilo(xaluhm, textHandle.xaluhm, out error);
					else
						result = cspqqo.cbubfn.pglwyi(xaluhm, textHandle.xaluhm, out error);
					nrcuae(error);
					return iodhak.iayiah(result);
				}
				finally
				{
					if (textHandle != null)
						textHandle.Dispose();
				}
			}

			/// <summary>
			/// The native-width result is cast through uint to int after the error check, which
			/// keeps the low 32 bits as a signed value.
			/// </summary>
			public int dylpur(iodhfr flags)
			{
				IntPtr error = IntPtr.Zero;
				UIntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyilp(xaluhm, (UIntPtr)(ulong)flags, out error);
				else
					result = cspqqo.cbubfn.pglwyj(xaluhm, (UIntPtr)(ulong)flags, out error);
				nrcuae(error);
				// For example, a native result of 4294967295 becomes uint 4294967295 and then the
				// int -1.
				return (int)(uint)result;
			}

			/// <summary>
			/// No error pointer is passed here, and the raw result is wrapped by iodgvz.ybbrhg into
			/// an iodhfe&lt;byte&gt;.
			/// </summary>
			public iodhfe<byte> dylpus(int index)
			{
				IntPtr result;
				if (iodhae.ochtgf)
					result = cspqqo.cbubfm.iwyilq(xaluhm, (UIntPtr)(ulong)index);
				else
					result = cspqqo.cbubfn.pglwyk(xaluhm, (UIntPtr)(ulong)index);
				// The index is widened through ulong, so in an unchecked context a negative index
				// such as -1 reaches the native call as the largest unsigned value.
				return iodgvz.ybbrhg(result);
			}

			/// <summary>
			/// Static, so it works on any raw handle passed in, not on xaluhm, and it returns the
			/// native result without any error check.
			/// </summary>
			public static IntPtr dylput(IntPtr handle)
			{
				if (iodhae.ochtgf)
					return cspqqo.cbubfm.iwyilr(handle);
				return cspqqo.cbubfn.pglwyl(handle);
			}
		}
	}
}
