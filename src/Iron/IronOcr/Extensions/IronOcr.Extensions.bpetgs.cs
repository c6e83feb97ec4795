/*
 * Forwards operations on native objects, from the nested VectorTextVectorOfByteProxy, to one of
 * two native entry-point sets; the flag bpetgx.swmpwi picks the set on every call, and both sets
 * get the same arguments. Strings and wrapped managed objects are first turned into temporary
 * bpetgp references. Their tflxoi handles go to the native call, and finally blocks dispose the
 * references. Some calls return a new handle: it goes with the error handle to opvnsz and then
 * replaces the proxy's tflxoi, so later calls act on the returned object. The other calls keep
 * tflxoi and pass only the error handle to ksidgf, and a few take no error output at all.
 */
namespace IronOcr.Extensions
{
	internal sealed partial class VectorTextVectorOfByte :
		System.IDisposable, bpettw<byte>, bpetts, System.IEquatable<bpettw<byte>>, System.IComparable<bpettw<byte>>, bpetgp
	{
		private sealed partial class VectorTextVectorOfByteProxy : bpetgw
		{
			/// <summary>
			/// Two temporaries are acquired in order, first and then key. The nested try/finally
			/// blocks release them in reverse order, key before first, whether the native call
			/// returns or throws.
			/// </summary>
			public void SetKeyedValue(bpethe first, string key, double value, bpetrh behavior)
			{
				bpetgp firstRef = bpethe.kinqwz(first);
				try
				{
					bpetgp keyRef = bpetmt.pfvich(key);
					try
					{
						global::System.IntPtr error = global::System.IntPtr.Zero;
						// The enum behavior is cast to int, then to ulong, then to UIntPtr so that
						// it fills a pointer-sized unsigned argument. Both branches receive the
						// same arguments, so the flag decides only which entry set runs.
						global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmse(tflxoi, firstRef.tflxoi, keyRef.tflxoi, value, (global::System.UIntPtr) (ulong) (int) behavior, out error) : ksplhn.bmiovv.tjoavo(tflxoi, firstRef.tflxoi, keyRef.tflxoi, value, (global::System.UIntPtr) (ulong) (int) behavior, out error);
						opvnsz(error, result);
						// tflxoi is assigned only after opvnsz returns, so an exception from
						// opvnsz leaves the previous handle in place.
						tflxoi = result;
						return;
					}
					finally
					{
						// If pfvich returned null, reading keyRef.tflxoi above throws
						// NullReferenceException, and this check keeps the finally block from
						// throwing a second time.
						if (keyRef != null)
						{
							keyRef.Dispose();
						}
					}
				}
				finally
				{
					if (firstRef != null)
					{
						firstRef.Dispose();
					}
				}
			}

			/// <summary>
			/// n is converted from int to ulong, which sign-extends. For example, n = -1 becomes
			/// 18446744073709551615 before the UIntPtr cast, so a negative index does not reach the
			/// native side as negative.
			/// </summary>
			public void SetItemMode(int n, bpetqj u, bpetpy val)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmsf(tflxoi, (global::System.UIntPtr) (ulong) n, (global::System.UIntPtr) (ulong) (int) u, (global::System.UIntPtr) (ulong) (int) val, out error);
				}
				else
				{
					ksplhn.bmiovv.tjoavp(tflxoi, (global::System.UIntPtr) (ulong) n, (global::System.UIntPtr) (ulong) (int) u, (global::System.UIntPtr) (ulong) (int) val, out error);
				}
				// This call keeps tflxoi unchanged, and only the error handle is handed to ksidgf.
				ksidgf(error);
			}

			public void Apply(bpetwx other)
			{
				// other is wrapped by bpethh.ngwuqu, not by the string converter. The finally
				// block disposes the wrapper even when ksidgf throws after the native call.
				bpetgp otherRef = bpethh.ngwuqu(other);
				try
				{
					global::System.IntPtr error = global::System.IntPtr.Zero;
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmsg(tflxoi, otherRef.tflxoi, out error);
					}
					else
					{
						ksplhn.bmiovv.tjoavq(tflxoi, otherRef.tflxoi, out error);
					}
					ksidgf(error);
				}
				finally
				{
					if (otherRef != null)
					{
						otherRef.Dispose();
					}
				}
			}

			/// <summary>
			/// n is widened with the same sign extension as in SetItemMode, and val is passed as a
			/// plain bool.
			/// </summary>
			public void SetFlag(int n, bool val)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmsh(tflxoi, (global::System.UIntPtr) (ulong) n, val, out error);
				}
				else
				{
					ksplhn.bmiovv.tjoavr(tflxoi, (global::System.UIntPtr) (ulong) n, val, out error);
				}
				ksidgf(error);
			}

			/// <summary>
			/// x and y pass through unchanged, and mode takes the int-to-ulong-to-UIntPtr path
			/// shared by every enum argument here.
			/// </summary>
			public void SetPoint(double x, double y, bpetpy mode)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmsi(tflxoi, x, y, (global::System.UIntPtr) (ulong) (int) mode, out error);
				}
				else
				{
					ksplhn.bmiovv.tjoavs(tflxoi, x, y, (global::System.UIntPtr) (ulong) (int) mode, out error);
				}
				ksidgf(error);
			}

			/// <summary>
			/// The four doubles pass through as given, and managed code does not check that min is
			/// less than max.
			/// </summary>
			public void SetBounds(double xmin, double ymin, double xmax, double ymax)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmsj(tflxoi, xmin, ymin, xmax, ymax, out error);
				}
				else
				{
					ksplhn.bmiovv.tjoavt(tflxoi, xmin, ymin, xmax, ymax, out error);
				}
				ksidgf(error);
			}

			/// <summary>
			/// c is converted by bpethf.xghgnp before the call. str and length are passed
			/// separately, and length is not compared with str.Length here, so the native side
			/// relies on what the caller states.
			/// </summary>
			public void CreateFromBytes(bpetwt<byte> c, byte[] str, int length, int charset)
			{
				bpetgp sourceRef = bpethf.xghgnp(c);
				try
				{
					global::System.IntPtr error = global::System.IntPtr.Zero;
					// The current tflxoi is not an argument here, because the new object is built
					// from the source reference alone and its handle then becomes tflxoi.
					global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmsk(sourceRef.tflxoi, str, (global::System.UIntPtr) (ulong) length, (global::System.UIntPtr) (ulong) charset, out error) : ksplhn.bmiovv.tjoavu(sourceRef.tflxoi, str, (global::System.UIntPtr) (ulong) length, (global::System.UIntPtr) (ulong) charset, out error);
					opvnsz(error, result);
					tflxoi = result;
				}
				finally
				{
					if (sourceRef != null)
					{
						sourceRef.Dispose();
					}
				}
			}

			/// <summary>
			/// This is the same path as CreateFromBytes without the byte payload: convert c, call,
			/// pass result and error to opvnsz, then adopt the result.
			/// </summary>
			public void CreateFrom(bpetwt<byte> c)
			{
				bpetgp sourceRef = bpethf.xghgnp(c);
				try
				{
					global::System.IntPtr error = global::System.IntPtr.Zero;
					global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmsl(sourceRef.tflxoi, out error) : ksplhn.bmiovv.tjoavv(sourceRef.tflxoi, out error);
					opvnsz(error, result);
					tflxoi = result;
				}
				finally
				{
					if (sourceRef != null)
					{
						sourceRef.Dispose();
					}
				}
			}

			/// <summary>
			/// Only fixedText needs a disposable wrapper. The byte array str and the counts length,
			/// charset and mlen are passed directly, and fmt is cast like the other enums.
			/// </summary>
			public void CreateFormatted(int length, int charset, string fixedText, bpetrl fmt, byte[] str, int mlen)
			{
				bpetgp fixedRef = bpetmt.pfvich(fixedText);
				try
				{
					global::System.IntPtr error = global::System.IntPtr.Zero;
					// Like the CreateFrom methods, this call receives no existing handle, and the
					// handle it returns replaces tflxoi.
					global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmsm((global::System.UIntPtr) (ulong) length, (global::System.UIntPtr) (ulong) charset, fixedRef.tflxoi, (global::System.UIntPtr) (ulong) (int) fmt, str, (global::System.UIntPtr) (ulong) mlen, out error) : ksplhn.bmiovv.tjoavw((global::System.UIntPtr) (ulong) length, (global::System.UIntPtr) (ulong) charset, fixedRef.tflxoi, (global::System.UIntPtr) (ulong) (int) fmt, str, (global::System.UIntPtr) (ulong) mlen, out error);
					opvnsz(error, result);
					tflxoi = result;
				}
				finally
				{
					if (fixedRef != null)
					{
						fixedRef.Dispose();
					}
				}
			}

			/// <summary>
			/// The three delegates fptr, fltr and filter are passed as they are. Nothing in this
			/// method keeps them reachable after it returns, so if the native side holds on to
			/// them, the caller has to keep them alive.
			/// </summary>
			public void CreateWithFilters(bpetwt<byte> c, ksplhk fptr, ksplhl fltr, ksplhm filter)
			{
				bpetgp sourceRef = bpethf.xghgnp(c);
				try
				{
					global::System.IntPtr error = global::System.IntPtr.Zero;
					global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmsn(sourceRef.tflxoi, fptr, fltr, filter, out error) : ksplhn.bmiovv.tjoavx(sourceRef.tflxoi, fptr, fltr, filter, out error);
					opvnsz(error, result);
					tflxoi = result;
				}
				finally
				{
					if (sourceRef != null)
					{
						sourceRef.Dispose();
					}
				}
			}

			/// <summary>
			/// filters goes through its own static converter bpethq.qjeqcp, and the error is
			/// checked while the wrapper still exists.
			/// </summary>
			public void ApplyFilters(bpethq filters)
			{
				bpetgp filtersRef = bpethq.qjeqcp(filters);
				try
				{
					global::System.IntPtr error = global::System.IntPtr.Zero;
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmso(tflxoi, filtersRef.tflxoi, out error);
					}
					else
					{
						ksplhn.bmiovv.tjoavy(tflxoi, filtersRef.tflxoi, out error);
					}
					ksidgf(error);
				}
				finally
				{
					if (filtersRef != null)
					{
						filtersRef.Dispose();
					}
				}
			}

			/// <summary>
			/// This call has no error output, so no native failure is passed to ksidgf. The early
			/// return still runs the finally block, so sampleRef is disposed on both branches.
			/// </summary>
			public void SetSample(string sample)
			{
				bpetgp sampleRef = bpetmt.pfvich(sample);
				try
				{
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmsp(tflxoi, sampleRef.tflxoi);
						return;
					}
					ksplhn.bmiovv.tjoavz(tflxoi, sampleRef.tflxoi);
				}
				finally
				{
					if (sampleRef != null)
					{
						sampleRef.Dispose();
					}
				}
			}

			/// <summary>
			/// This has the same shape as SetSample: wrap the string, make a call without error
			/// output, and dispose the wrapper.
			/// </summary>
			public void SetOid(string oid)
			{
				bpetgp oidRef = bpetmt.pfvich(oid);
				try
				{
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmsq(tflxoi, oidRef.tflxoi);
						return;
					}
					ksplhn.bmiovv.tjoawa(tflxoi, oidRef.tflxoi);
				}
				finally
				{
					if (oidRef != null)
					{
						oidRef.Dispose();
					}
				}
			}

			/// <summary>
			/// This has the same shape again, differing only in the entry points called.
			/// </summary>
			public void SetString(string str)
			{
				bpetgp strRef = bpetmt.pfvich(str);
				try
				{
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmsr(tflxoi, strRef.tflxoi);
						return;
					}
					ksplhn.bmiovv.tjoawb(tflxoi, strRef.tflxoi);
				}
				finally
				{
					if (strRef != null)
					{
						strRef.Dispose();
					}
				}
			}

			/// <summary>
			/// ResetState, ClearState and FlushState pass only the current handle and get no error
			/// output back. They differ only in which entry point they call.
			/// </summary>
			public void ResetState()
			{
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmss(tflxoi);
					return;
				}
				ksplhn.bmiovv.tjoawc(tflxoi);
			}

			public void ClearState()
			{
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmst(tflxoi);
					return;
				}
				ksplhn.bmiovv.tjoawd(tflxoi);
			}

			public void FlushState()
			{
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmsu(tflxoi);
					return;
				}
				ksplhn.bmiovv.tjoawe(tflxoi);
			}

			/// <summary>
			/// The native call returns a new handle, which replaces tflxoi once opvnsz has seen it
			/// together with the error.
			/// </summary>
			public void SetRange(double start, double end)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmsv(tflxoi, start, end, out error) : ksplhn.bmiovv.tjoawf(tflxoi, start, end, out error);
				opvnsz(error, result);
				tflxoi = result;
			}

			public void SetValueText(string val)
			{
				bpetgp valRef = bpetmt.pfvich(val);
				try
				{
					global::System.IntPtr error = global::System.IntPtr.Zero;
					global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmsw(tflxoi, valRef.tflxoi, out error) : ksplhn.bmiovv.tjoawg(tflxoi, valRef.tflxoi, out error);
					opvnsz(error, result);
					tflxoi = result;
				}
				finally
				{
					if (valRef != null)
					{
						valRef.Dispose();
					}
				}
			}

			/// <summary>
			/// These ints are cast to the signed IntPtr, so their sign is kept, unlike the UIntPtr
			/// casts elsewhere. For example, lower = -5 reaches the native side as -5.
			/// </summary>
			public void SetIntRange(int lower, int upper)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmsx(tflxoi, (global::System.IntPtr) lower, (global::System.IntPtr) upper, out error) : ksplhn.bmiovv.tjoawh(tflxoi, (global::System.IntPtr) lower, (global::System.IntPtr) upper, out error);
				opvnsz(error, result);
				tflxoi = result;
			}

			/// <summary>
			/// A single double goes in, and the returned handle is adopted as the new tflxoi.
			/// </summary>
			public void SetRangeWidth(double range)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmsy(tflxoi, range, out error) : ksplhn.bmiovv.tjoawi(tflxoi, range, out error);
				opvnsz(error, result);
				tflxoi = result;
			}

			/// <summary>
			/// range passes through unchanged, and type is cast to an unsigned pointer-sized value
			/// as in the other methods.
			/// </summary>
			public void SetTypedRange(double range, bpetpy type)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmsz(tflxoi, range, (global::System.UIntPtr) (ulong) (int) type, out error) : ksplhn.bmiovv.tjoawj(tflxoi, range, (global::System.UIntPtr) (ulong) (int) type, out error);
				opvnsz(error, result);
				tflxoi = result;
			}

			/// <summary>
			/// The format string is wrapped and disposed like the other string arguments, and the
			/// returned handle becomes tflxoi.
			/// </summary>
			public void SetFormat(string fmt)
			{
				bpetgp fmtRef = bpetmt.pfvich(fmt);
				try
				{
					global::System.IntPtr error = global::System.IntPtr.Zero;
					global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmta(tflxoi, fmtRef.tflxoi, out error) : ksplhn.bmiovv.tjoawk(tflxoi, fmtRef.tflxoi, out error);
					opvnsz(error, result);
					tflxoi = result;
				}
				finally
				{
					if (fmtRef != null)
					{
						fmtRef.Dispose();
					}
				}
			}

			/// <summary>
			/// The csv text is wrapped, sent and disposed in the same way, and the call replaces
			/// tflxoi with the returned handle.
			/// </summary>
			public void LoadCsv(string csv)
			{
				bpetgp csvRef = bpetmt.pfvich(csv);
				try
				{
					global::System.IntPtr error = global::System.IntPtr.Zero;
					global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmtb(tflxoi, csvRef.tflxoi, out error) : ksplhn.bmiovv.tjoawl(tflxoi, csvRef.tflxoi, out error);
					opvnsz(error, result);
					tflxoi = result;
				}
				finally
				{
					if (csvRef != null)
					{
						csvRef.Dispose();
					}
				}
			}

			/// <summary>
			/// key is a bpetqb enum and is cast in the same way as the bpetpy values. lower and
			/// upper pass through unchanged, and tflxoi is kept.
			/// </summary>
			public void SetKeyLimits(bpetqb key, double lower, double upper)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmtc(tflxoi, (global::System.UIntPtr) (ulong) (int) key, lower, upper, out error);
				}
				else
				{
					ksplhn.bmiovv.tjoawm(tflxoi, (global::System.UIntPtr) (ulong) (int) key, lower, upper, out error);
				}
				ksidgf(error);
			}

			/// <summary>
			/// step is passed without a managed check for zero or sign, and the returned handle
			/// replaces tflxoi.
			/// </summary>
			public void SetSteppedRange(double lower, double upper, double step, bpetpy mode)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmtd(tflxoi, lower, upper, step, (global::System.UIntPtr) (ulong) (int) mode, out error) : ksplhn.bmiovv.tjoawn(tflxoi, lower, upper, step, (global::System.UIntPtr) (ulong) (int) mode, out error);
				opvnsz(error, result);
				tflxoi = result;
			}

			/// <summary>
			/// The returned handle goes back to the caller and tflxoi is left unchanged, unlike the
			/// methods with the same call shape that store the result.
			/// </summary>
			public global::System.IntPtr GetForMode(bpetpy mode)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmte(tflxoi, (global::System.UIntPtr) (ulong) (int) mode, out error) : ksplhn.bmiovv.tjoawo(tflxoi, (global::System.UIntPtr) (ulong) (int) mode, out error);
				opvnsz(error, result);
				return result;
			}

			public void SetSkew(double skew)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmtf(tflxoi, skew, out error) : ksplhn.bmiovv.tjoawp(tflxoi, skew, out error);
				opvnsz(error, result);
				tflxoi = result;
			}

			public void SetFillMode(bpetpw fillMode)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmtg(tflxoi, (global::System.UIntPtr) (ulong) (int) fillMode, out error);
				}
				else
				{
					ksplhn.bmiovv.tjoawq(tflxoi, (global::System.UIntPtr) (ulong) (int) fillMode, out error);
				}
				ksidgf(error);
			}

			/// <summary>
			/// The feed wrapper is created before the go wrapper and disposed after it. Both
			/// branches return early, so the two finally blocks run in reverse order of
			/// acquisition.
			/// </summary>
			public void SetFeed(string feed, string go)
			{
				bpetgp feedRef = bpetmt.pfvich(feed);
				try
				{
					bpetgp goRef = bpetmt.pfvich(go);
					try
					{
						if (bpetgx.swmpwi)
						{
							ksplhn.bmiovu.jdkmth(tflxoi, feedRef.tflxoi, goRef.tflxoi);
							return;
						}
						ksplhn.bmiovv.tjoawr(tflxoi, feedRef.tflxoi, goRef.tflxoi);
						return;
					}
					finally
					{
						if (goRef != null)
						{
							goRef.Dispose();
						}
					}
				}
				finally
				{
					if (feedRef != null)
					{
						feedRef.Dispose();
					}
				}
			}

			/// <summary>
			/// The keyFrom and keyTo wrappers are nested like feed and go. ksidgf runs before
			/// either wrapper is disposed.
			/// </summary>
			public void RenameKey(string keyFrom, string keyTo)
			{
				bpetgp keyFromRef = bpetmt.pfvich(keyFrom);
				try
				{
					bpetgp keyToRef = bpetmt.pfvich(keyTo);
					try
					{
						global::System.IntPtr error = global::System.IntPtr.Zero;
						if (bpetgx.swmpwi)
						{
							ksplhn.bmiovu.jdkmti(tflxoi, keyFromRef.tflxoi, keyToRef.tflxoi, out error);
						}
						else
						{
							ksplhn.bmiovv.tjoaws(tflxoi, keyFromRef.tflxoi, keyToRef.tflxoi, out error);
						}
						ksidgf(error);
						return;
					}
					finally
					{
						if (keyToRef != null)
						{
							keyToRef.Dispose();
						}
					}
				}
				finally
				{
					if (keyFromRef != null)
					{
						keyFromRef.Dispose();
					}
				}
			}

			/// <summary>
			/// itemOffset goes through the same sign extension as the index arguments, so -1
			/// becomes the largest ulong value.
			/// </summary>
			public void SetKeyOffset(bpetpy key, int itemOffset)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmtj(tflxoi, (global::System.UIntPtr) (ulong) (int) key, (global::System.UIntPtr) (ulong) itemOffset, out error);
				}
				else
				{
					ksplhn.bmiovv.tjoawt(tflxoi, (global::System.UIntPtr) (ulong) (int) key, (global::System.UIntPtr) (ulong) itemOffset, out error);
				}
				ksidgf(error);
			}

			/// <summary>
			/// shf is converted by bpetgi.nltjrj, and that reference is disposed after the error
			/// check.
			/// </summary>
			public void SetItemShift(int n, bpetpl<byte> shf)
			{
				bpetgp shfRef = bpetgi.nltjrj(shf);
				try
				{
					global::System.IntPtr error = global::System.IntPtr.Zero;
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmtk(tflxoi, (global::System.UIntPtr) (ulong) n, shfRef.tflxoi, out error);
					}
					else
					{
						ksplhn.bmiovv.tjoawu(tflxoi, (global::System.UIntPtr) (ulong) n, shfRef.tflxoi, out error);
					}
					ksidgf(error);
				}
				finally
				{
					if (shfRef != null)
					{
						shfRef.Dispose();
					}
				}
			}

			public bool Matches(bpettw<byte> other)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				// other is turned into a handle inline by bpetma.gnretu, with no disposable
				// wrapper. If ksidgf throws, the computed bool is discarded and never returned.
				bool matches = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmtl(tflxoi, bpetma.gnretu(other), out error) : ksplhn.bmiovv.tjoawv(tflxoi, bpetma.gnretu(other), out error);
				ksidgf(error);
				return matches;
			}

			/// <summary>
			/// obj is already a raw handle and is passed without conversion or any error output.
			/// </summary>
			public void Attach(global::System.IntPtr obj)
			{
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmtm(tflxoi, obj);
					return;
				}
				ksplhn.bmiovv.tjoaww(tflxoi, obj);
			}

			/// <summary>
			/// The filter delegate is passed directly with no error output. Keeping it alive is the
			/// caller's job, as it is in CreateWithFilters.
			/// </summary>
			public void SetSizeFilter(ksplhj filter)
			{
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmtn(tflxoi, filter);
					return;
				}
				ksplhn.bmiovv.tjoawx(tflxoi, filter);
			}

			/// <summary>
			/// CopyFrom and Merge share one shape: convert other inline with bpetma.gnretu, call,
			/// and check the error. tflxoi stays the same.
			/// </summary>
			public void CopyFrom(bpettw<byte> other)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmto(tflxoi, bpetma.gnretu(other), out error);
				}
				else
				{
					ksplhn.bmiovv.tjoawy(tflxoi, bpetma.gnretu(other), out error);
				}
				ksidgf(error);
			}

			public void Merge(bpettw<byte> other)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmtp(tflxoi, bpetma.gnretu(other), out error);
				}
				else
				{
					ksplhn.bmiovv.tjoawz(tflxoi, bpetma.gnretu(other), out error);
				}
				ksidgf(error);
			}

			/// <summary>
			/// allowFlip is passed as a bool, mode is cast like the other enums, and the result
			/// replaces tflxoi.
			/// </summary>
			public void SetSkewRange(double skewMin, double skewMax, bool allowFlip, bpetpy mode)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmtq(tflxoi, skewMin, skewMax, allowFlip, (global::System.UIntPtr) (ulong) (int) mode, out error) : ksplhn.bmiovv.tjoaxa(tflxoi, skewMin, skewMax, allowFlip, (global::System.UIntPtr) (ulong) (int) mode, out error);
				opvnsz(error, result);
				tflxoi = result;
			}

			/// <summary>
			/// start and step are cast to the signed IntPtr, as in SetIntRange. lower and upper are
			/// doubles, and the handle that comes back becomes the new tflxoi.
			/// </summary>
			public void SetStepLimits(int start, int step, double lower, double upper)
			{
				global::System.IntPtr error = global::System.IntPtr.Zero;
				global::System.IntPtr result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmtr(tflxoi, (global::System.IntPtr) start, (global::System.IntPtr) step, lower, upper, out error) : ksplhn.bmiovv.tjoaxb(tflxoi, (global::System.IntPtr) start, (global::System.IntPtr) step, lower, upper, out error);
				opvnsz(error, result);
				tflxoi = result;
			}
		}
	}
}
