/*
 * Wraps one native object, held by its handle in tflxoi, and exposes the native object's values as
 * properties. Each call into ksplhn's entry points is made in two forms: when bpetgx.swmpwi is
 * true it goes to the ksplhn.bmiovu set, otherwise to the matching ksplhn.bmiovv member, so a new
 * member needs both branches. Values that are themselves wrapped objects or strings pass through a
 * short-lived bpetgp wrapper, whose handle goes to the native call and which is disposed in a
 * finally block. Properties that report a status hand it to ksidgf straight after the call, before
 * the result is cast or returned.
 */
using IronOcr;
using System;

namespace IronOcr.Extensions
{
	internal sealed partial class bpetgs : IDisposable, bpettw<byte>, bpetts, IEquatable<bpettw<byte>>, IComparable<bpettw<byte>>, bpetgp
	{
		private static partial class ksplhn
		{
			public static partial class bmiovv
			{
				/// <summary>
				/// Runs bpetgh.rrvxqf once, before the first use of any bmiovv member, so each
				/// bmiovv call sees it already done.
				/// </summary>
				static bmiovv()
				{
					bpetgh.rrvxqf();
				}
			}
		}

		private sealed partial class ksplho : bpetgw
		{
			/// <summary>
			/// Runs bpetgn.ucqdvb once, before the first instance is built or a static member of
			/// this class is touched.
			/// </summary>
			static ksplho()
			{
				bpetgn.ucqdvb();
			}

			/// <summary>
			/// Picks the release call by the same bpetgx.swmpwi flag that every other member of
			/// this class uses.
			/// </summary>
			protected override void Dispose(nint instance)
			{
				if (bpetgx.swmpwi)
				{
					ksplhn.bmiovu.jdkmko(instance);
					return;
				}
				ksplhn.bmiovv.tjoany(instance);
			}

			public ksplho(bpetwt<byte> npy)
			{
				// Converts npy into a temporary wrapper whose handle is only needed for the create
				// call; the finally block disposes it whether creation succeeds or throws.
				bpetgp source = bpethf.xghgnp(npy);
				try
				{
					nint status;
					if (bpetgx.swmpwi)
					{
						tflxoi = ksplhn.bmiovu.jdkmkn(source.tflxoi, out status);
					}
					else
					{
						tflxoi = ksplhn.bmiovv.tjoanx(source.tflxoi, out status);
					}
					// opvnsz receives both the status and the new handle; the zero check after it
					// throws InvalidOperationException when creation returned no object.
					opvnsz(status, tflxoi);
					if (tflxoi == IntPtr.Zero)
					{
						throw new InvalidOperationException();
					}
				}
				finally
				{
					if (source != null)
					{
						source.Dispose();
					}
				}
			}

			/// <summary>
			/// Adopts an existing handle as is: there is no status check and no zero check here,
			/// unlike the other constructor.
			/// </summary>
			public ksplho(nint npz)
			{
				tflxoi = npz;
			}

			protected override string yeftkh
			{
				get
				{
					return bpeuss.vskuhw("", 58218);
				}
			}

			public int kwaahc
			{
				get
				{
					// The native value is a pointer-sized unsigned integer; (int)(uint) keeps its
					// low 32 bits and reads them as signed, so 0x1_0000_0005 gives 5 and
					// 0xFFFFFFFF gives -1.
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmkp(tflxoi) : ksplhn.bmiovv.tjoanz(tflxoi);
					return (int)(uint)result;
				}
				set
				{
					if (bpetgx.swmpwi)
					{
						// The int is widened to ulong with sign extension, so -1 is passed as all
						// bits set instead of being rejected; non-negative values pass unchanged.
						ksplhn.bmiovu.jdkmkq(tflxoi, (UIntPtr)(ulong)value);
						return;
					}
					ksplhn.bmiovv.tjoaoa(tflxoi, (UIntPtr)(ulong)value);
				}
			}

			public int kwaahd
			{
				get
				{
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmkr(tflxoi) : ksplhn.bmiovv.tjoaob(tflxoi);
					return (int)(uint)result;
				}
				set
				{
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmks(tflxoi, (UIntPtr)(ulong)value);
						return;
					}
					ksplhn.bmiovv.tjoaoc(tflxoi, (UIntPtr)(ulong)value);
				}
			}

			public int kwaahe
			{
				get
				{
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmkt(tflxoi) : ksplhn.bmiovv.tjoaod(tflxoi);
					return (int)(uint)result;
				}
				set
				{
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmku(tflxoi, (UIntPtr)(ulong)value);
						return;
					}
					ksplhn.bmiovv.tjoaoe(tflxoi, (UIntPtr)(ulong)value);
				}
			}

			public bpetpl<byte> kwaahf
			{
				get
				{
					nint handle = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmkv(tflxoi) : ksplhn.bmiovv.tjoaof(tflxoi);
					// bpetgi.nltjrk turns the returned raw handle into the managed value; the
					// getter creates no wrapper, so nothing here needs disposing.
					return bpetgi.nltjrk(handle);
				}
				set
				{
					// bpetgi.nltjrj builds the temporary native wrapper for value; only its handle
					// is passed on.
					bpetgp wrapper = bpetgi.nltjrj(value);
					try
					{
						if (bpetgx.swmpwi)
						{
							ksplhn.bmiovu.jdkmkw(tflxoi, wrapper.tflxoi);
							// A return inside try still runs the finally, so the wrapper is
							// disposed on both branches.
							return;
						}
						ksplhn.bmiovv.tjoaog(tflxoi, wrapper.tflxoi);
					}
					finally
					{
						if (wrapper != null)
						{
							wrapper.Dispose();
						}
					}
				}
			}

			public int kwaahg
			{
				get
				{
					// Read-only: only the two getter entry points exist for this value.
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmkx(tflxoi) : ksplhn.bmiovv.tjoaoh(tflxoi);
					return (int)(uint)result;
				}
			}

			public int kwaahh
			{
				get
				{
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmky(tflxoi) : ksplhn.bmiovv.tjoaoi(tflxoi);
					return (int)(uint)result;
				}
			}

			public bool kwaahi
			{
				get
				{
					// The boolean is read straight through, with no cast and no status check.
					bool result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmkz(tflxoi) : ksplhn.bmiovv.tjoaoj(tflxoi);
					return result;
				}
				set
				{
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmla(tflxoi, value);
						return;
					}
					ksplhn.bmiovv.tjoaok(tflxoi, value);
				}
			}

			public bpetpl<byte> kwaahj
			{
				get
				{
					nint handle = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmlb(tflxoi) : ksplhn.bmiovv.tjoaol(tflxoi);
					return bpetgi.nltjrk(handle);
				}
				set
				{
					bpetgp wrapper = bpetgi.nltjrj(value);
					try
					{
						if (bpetgx.swmpwi)
						{
							ksplhn.bmiovu.jdkmlc(tflxoi, wrapper.tflxoi);
							return;
						}
						ksplhn.bmiovv.tjoaom(tflxoi, wrapper.tflxoi);
					}
					finally
					{
						if (wrapper != null)
						{
							wrapper.Dispose();
						}
					}
				}
			}

			public bpethq kwaahk
			{
				get
				{
					nint handle = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmld(tflxoi) : ksplhn.bmiovv.tjoaon(tflxoi);
					// bpethq.qjeqcq converts the returned handle; unlike the other handle getters,
					// this property has no setter.
					return bpethq.qjeqcq(handle);
				}
			}

			public int kwaahl
			{
				get
				{
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmle(tflxoi) : ksplhn.bmiovv.tjoaoo(tflxoi);
					return (int)(uint)result;
				}
			}

			public bpetxk kwaahm
			{
				get
				{
					nint handle = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmlf(tflxoi) : ksplhn.bmiovv.tjoaop(tflxoi);
					// kwaahm through kwaahp share one pattern: bpethu.xetqfk converts the handle
					// on read, and bpethu.xetqfj builds the temporary wrapper on write.
					return bpethu.xetqfk(handle);
				}
				set
				{
					bpetgp wrapper = bpethu.xetqfj(value);
					try
					{
						if (bpetgx.swmpwi)
						{
							ksplhn.bmiovu.jdkmlg(tflxoi, wrapper.tflxoi);
							return;
						}
						ksplhn.bmiovv.tjoaoq(tflxoi, wrapper.tflxoi);
					}
					finally
					{
						if (wrapper != null)
						{
							wrapper.Dispose();
						}
					}
				}
			}

			public bpetxk kwaahn
			{
				get
				{
					nint handle = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmlh(tflxoi) : ksplhn.bmiovv.tjoaor(tflxoi);
					return bpethu.xetqfk(handle);
				}
				set
				{
					bpetgp wrapper = bpethu.xetqfj(value);
					try
					{
						if (bpetgx.swmpwi)
						{
							ksplhn.bmiovu.jdkmli(tflxoi, wrapper.tflxoi);
							return;
						}
						ksplhn.bmiovv.tjoaos(tflxoi, wrapper.tflxoi);
					}
					finally
					{
						if (wrapper != null)
						{
							wrapper.Dispose();
						}
					}
				}
			}

			public bpetxk kwaaho
			{
				get
				{
					nint handle = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmlj(tflxoi) : ksplhn.bmiovv.tjoaot(tflxoi);
					return bpethu.xetqfk(handle);
				}
				set
				{
					bpetgp wrapper = bpethu.xetqfj(value);
					try
					{
						if (bpetgx.swmpwi)
						{
							ksplhn.bmiovu.jdkmlk(tflxoi, wrapper.tflxoi);
							return;
						}
						ksplhn.bmiovv.tjoaou(tflxoi, wrapper.tflxoi);
					}
					finally
					{
						if (wrapper != null)
						{
							wrapper.Dispose();
						}
					}
				}
			}

			public bpetxk kwaahp
			{
				get
				{
					nint handle = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmll(tflxoi) : ksplhn.bmiovv.tjoaov(tflxoi);
					return bpethu.xetqfk(handle);
				}
				set
				{
					bpetgp wrapper = bpethu.xetqfj(value);
					try
					{
						if (bpetgx.swmpwi)
						{
							ksplhn.bmiovu.jdkmlm(tflxoi, wrapper.tflxoi);
							return;
						}
						ksplhn.bmiovv.tjoaow(tflxoi, wrapper.tflxoi);
					}
					finally
					{
						if (wrapper != null)
						{
							wrapper.Dispose();
						}
					}
				}
			}

			public bpetpz kwaahq
			{
				get
				{
					nint status;
					// ksidgf checks the status before the cast, so a failing read reaches ksidgf
					// before any enum value is produced.
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmln(tflxoi, out status) : ksplhn.bmiovv.tjoaox(tflxoi, out status);
					ksidgf(status);
					// The enum is rebuilt from the low 32 bits of the native value; a number with
					// no named member still converts without error.
					return (bpetpz)(int)(uint)result;
				}
				set
				{
					nint status;
					if (bpetgx.swmpwi)
					{
						// The enum goes to int, then to ulong with sign extension, then to pointer
						// size, the reverse of the getter's casts.
						ksplhn.bmiovu.jdkmlo(tflxoi, (UIntPtr)(ulong)(int)value, out status);
					}
					else
					{
						ksplhn.bmiovv.tjoaoy(tflxoi, (UIntPtr)(ulong)(int)value, out status);
					}
					ksidgf(status);
				}
			}

			public double kwaahr
			{
				get
				{
					nint status;
					// The double passes through unchanged; only the status is checked.
					double result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmlp(tflxoi, out status) : ksplhn.bmiovv.tjoaoz(tflxoi, out status);
					ksidgf(status);
					return result;
				}
				set
				{
					nint status;
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmlq(tflxoi, value, out status);
					}
					else
					{
						ksplhn.bmiovv.tjoapa(tflxoi, value, out status);
					}
					ksidgf(status);
				}
			}

			public int kwaahs
			{
				get
				{
					nint status;
					nint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmlr(tflxoi, out status) : ksplhn.bmiovv.tjoapb(tflxoi, out status);
					ksidgf(status);
					// Here the native value is signed and pointer-sized; (int) keeps its low 32
					// bits, so in a 64-bit process 0x1_0000_0002 reads as 2.
					return (int)result;
				}
				set
				{
					nint status;
					if (bpetgx.swmpwi)
					{
						// (IntPtr) sign-extends the int, so negative values reach native code as
						// negative.
						ksplhn.bmiovu.jdkmls(tflxoi, (IntPtr)value, out status);
					}
					else
					{
						ksplhn.bmiovv.tjoapc(tflxoi, (IntPtr)value, out status);
					}
					ksidgf(status);
				}
			}

			public bpetqb kwaaht
			{
				get
				{
					nint status;
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmlt(tflxoi, out status) : ksplhn.bmiovv.tjoapd(tflxoi, out status);
					ksidgf(status);
					return (bpetqb)(int)(uint)result;
				}
				set
				{
					nint status;
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmlu(tflxoi, (UIntPtr)(ulong)(int)value, out status);
					}
					else
					{
						ksplhn.bmiovv.tjoape(tflxoi, (UIntPtr)(ulong)(int)value, out status);
					}
					ksidgf(status);
				}
			}

			public bpetqd kwaahu
			{
				get
				{
					nint status;
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmlv(tflxoi, out status) : ksplhn.bmiovv.tjoapf(tflxoi, out status);
					ksidgf(status);
					return (bpetqd)(int)(uint)result;
				}
				set
				{
					nint status;
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmlw(tflxoi, (UIntPtr)(ulong)(int)value, out status);
					}
					else
					{
						ksplhn.bmiovv.tjoapg(tflxoi, (UIntPtr)(ulong)(int)value, out status);
					}
					ksidgf(status);
				}
			}

			public bpetqf kwaahv
			{
				get
				{
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmlx(tflxoi) : ksplhn.bmiovv.tjoaph(tflxoi);
					// Same enum cast as the status-checked properties above, but this property
					// reports no status, so nothing checks it.
					return (bpetqf)(int)(uint)result;
				}
				set
				{
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmly(tflxoi, (UIntPtr)(ulong)(int)value);
						return;
					}
					ksplhn.bmiovv.tjoapi(tflxoi, (UIntPtr)(ulong)(int)value);
				}
			}

			public bpetqg kwaahw
			{
				get
				{
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmlz(tflxoi) : ksplhn.bmiovv.tjoapj(tflxoi);
					// Read-only enum value; the same low-32-bit cast applies.
					return (bpetqg)(int)(uint)result;
				}
			}

			public int kwaahx
			{
				get
				{
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmma(tflxoi) : ksplhn.bmiovv.tjoapk(tflxoi);
					return (int)(uint)result;
				}
				set
				{
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmmb(tflxoi, (UIntPtr)(ulong)value);
						return;
					}
					ksplhn.bmiovv.tjoapl(tflxoi, (UIntPtr)(ulong)value);
				}
			}

			public bpetqk kwaahy
			{
				get
				{
					nuint result = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmmc(tflxoi) : ksplhn.bmiovv.tjoapm(tflxoi);
					return (bpetqk)(int)(uint)result;
				}
				set
				{
					if (bpetgx.swmpwi)
					{
						ksplhn.bmiovu.jdkmmd(tflxoi, (UIntPtr)(ulong)(int)value);
						return;
					}
					ksplhn.bmiovv.tjoapn(tflxoi, (UIntPtr)(ulong)(int)value);
				}
			}

			public string kwaahz
			{
				get
				{
					nint handle = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmme(tflxoi) : ksplhn.bmiovv.tjoapo(tflxoi);
					// bpetmt.pfvicj turns the returned handle into a string; kwaahz has no setter.
					return bpetmt.pfvicj(handle);
				}
			}

			public string kwaaia
			{
				get
				{
					nint handle = bpetgx.swmpwi ? ksplhn.bmiovu.jdkmmf(tflxoi) : ksplhn.bmiovv.tjoapp(tflxoi);
					return bpetmt.pfvicj(handle);
				}
				set
				{
					// bpetmt.pfvich builds the temporary native form of the string, which the
					// finally block disposes right after the set call on either branch.
					bpetgp wrapper = bpetmt.pfvich(value);
					try
					{
						if (bpetgx.swmpwi)
						{
							ksplhn.bmiovu.jdkmmg(tflxoi, wrapper.tflxoi);
							return;
						}
						ksplhn.bmiovv.tjoapq(tflxoi, wrapper.tflxoi);
					}
					finally
					{
						if (wrapper != null)
						{
							wrapper.Dispose();
						}
					}
				}
			}
		}
	}
}
