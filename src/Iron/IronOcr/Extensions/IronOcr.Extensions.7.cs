/*
 * Nested enumerators for iodham and the native callback signatures it declares. cspqqt yields
 * strings pulled one at a time from owner.jgxafs. cspqqu and cspqqv copy a native coordinate
 * buffer into iodhnm points. cspqqw turns an iodhgn array into a sequence of looked-up strings.
 * Each enumerator tracks its progress in an int state field: 0 means not yet started, 1 means an
 * item is ready, -1 means idle or done, and -3 means a native buffer is held. Reset is not
 * supported on any of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace IronOcr.Extensions
{
	internal sealed partial class iodham : iodhjo<byte>, iodhjk, IDisposable, IEquatable<iodhjo<byte>>, IComparable<iodhjo<byte>>, iodhau
	{
		private sealed partial class cspqqt : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
		{
			/// <summary>
			/// The first call runs jgxafs.dylpww once and then reads with dylpuw; later calls only
			/// read. State stays -1 until a string is stored, so after the end every further call
			/// falls to default and returns false.
			/// </summary>
			bool IEnumerator.MoveNext()
			{
				string line;
				iodham owner = vdtlhw;
				switch (vdtlht)
				{
					case 0:
						vdtlht = -1;
						owner.jgxafs.dylpww();
						line = owner.jgxafs.dylpuw();
						break;
					case 1:
						vdtlht = -1;
						line = owner.jgxafs.dylpuw();
						break;
					default:
						return false;
				}
				// A null from dylpuw is the end marker; it is never exposed through Current.
				if (line == null)
				{
					return false;
				}
				vdtlhu = line;
				vdtlht = 1;
				return true;
			}

			string IEnumerator<string>.Current
			{
				[DebuggerHidden]
				get
				{
					return vdtlhu;
				}
			}

			[DebuggerHidden]
			void IEnumerator.Reset()
			{
				throw new NotSupportedException();
			}

			object IEnumerator.Current
			{
				[DebuggerHidden]
				[return: iodgvl((byte)0)]
				get
				{
					return vdtlhu;
				}
			}

			[DebuggerHidden]
			[return: iodgvl((byte)0)]
			IEnumerator<string> IEnumerable<string>.GetEnumerator()
			{
				cspqqt enumerator;
				// The same instance is handed out only on its first use and on the thread that
				// created it (state -2). Any other call gets a fresh copy in state 0 that shares
				// the same owner.
				if (vdtlht == -2 && vdtlhv == Thread.CurrentThread.ManagedThreadId)
				{
					vdtlht = 0;
					enumerator = this;
				}
				else
				{
					enumerator = new cspqqt(0);
					enumerator.vdtlhw = vdtlhw;
				}
				return enumerator;
			}

			[DebuggerHidden]
			[return: iodgvl((byte)0)]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<string>)this).GetEnumerator();
			}
		}

		private sealed partial class cspqqu : IEnumerable<iodhnm>, IEnumerable, IEnumerator<iodhnm>, IDisposable, IEnumerator
		{
			private int lupayx;

			private iodhnm current;

			/// <summary>
			/// Holds the creating thread's id, matching the check used by cspqqt.GetEnumerator.
			/// </summary>
			private int lupayz;

			[iodgvl((byte)0)]
			public iodham lupaza;

			[iodgvl((byte)0)]
			private iodhbt points;

			private int pointIndex;

			[DebuggerHidden]
			public cspqqu(int state)
			{
				lupayx = state;
				lupayz = Thread.CurrentThread.ManagedThreadId;
			}

			/// <summary>
			/// Releases only in state -3 (buffer held, mid-step) or 1 (item current). Disposing
			/// before start or after the end does nothing.
			/// </summary>
			[DebuggerHidden]
			void IDisposable.Dispose()
			{
				int state = lupayx;
				if (state == -3 || state == 1)
				{
					ReleasePoints();
				}
			}

			bool IEnumerator.MoveNext()
			{
				// Set on every normal return, so the finally block disposes only when an exception
				// escapes. That frees the native buffer if iodhbt or its accessors throw.
				bool finished = false;
				try
				{
					switch (lupayx)
					{
						case 0:
							lupayx = -1;
							UIntPtr length;
							// The buffer pointer and its length come from the owner's jgxafs. The
							// length is narrowed to int for iodhbt.
							IntPtr data = lupaza.jgxafs.dylptl(out length);
							points = new iodhbt(data, (int)(uint)length);
							// State -3 marks the buffer as owned, so Dispose will free it if the
							// code below throws.
							lupayx = -3;
							pointIndex = 0;
							break;
						case 1:
							lupayx = -3;
							pointIndex++;
							break;
						default:
							finished = true;
							return false;
					}
					// jlmpqo bounds the index. For example, if jlmpqo is 2, calls yield points 0
					// and 1, and the third call releases the buffer and returns false.
					if (pointIndex < points.jlmpqo)
					{
						double x = points.sgkcqg(pointIndex);
						double y = points.sgkcqh(pointIndex);
						// A new iodhnm is built from the x and y accessors at the same index, so
						// Current stays valid after the buffer is disposed.
						current = new iodhnm(x, y);
						lupayx = 1;
						finished = true;
						return true;
					}
					ReleasePoints();
					points = null;
					finished = true;
					return false;
				}
				finally
				{
					if (!finished)
					{
						((IDisposable)this).Dispose();
					}
				}
			}

			/// <summary>
			/// Setting state -1 first means a later Dispose skips the release, so the buffer is not
			/// disposed twice.
			/// </summary>
			private void ReleasePoints()
			{
				lupayx = -1;
				if (points != null)
				{
					((IDisposable)points).Dispose();
				}
			}

			iodhnm IEnumerator<iodhnm>.Current
			{
				[DebuggerHidden]
				get
				{
					return current;
				}
			}

			[DebuggerHidden]
			void IEnumerator.Reset()
			{
				throw new NotSupportedException();
			}

			object IEnumerator.Current
			{
				[DebuggerHidden]
				[return: iodgvl((byte)0)]
				get
				{
					return current;
				}
			}

			[DebuggerHidden]
			[return: iodgvl((byte)0)]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<iodhnm>)this).GetEnumerator();
			}
		}

		private sealed partial class cspqqv : IEnumerable<iodhnm>, IEnumerable, IEnumerator<iodhnm>, IDisposable, IEnumerator
		{
			private int imbowo;

			private iodhnm current;

			private int imbowq;

			[iodgvl((byte)0)]
			public iodham imbowr;

			[iodgvl((byte)0)]
			private iodhbt points;

			private int pointIndex;

			[DebuggerHidden]
			public cspqqv(int state)
			{
				imbowo = state;
				imbowq = Thread.CurrentThread.ManagedThreadId;
			}

			[DebuggerHidden]
			void IDisposable.Dispose()
			{
				int state = imbowo;
				if (state == -3 || state == 1)
				{
					ReleasePoints();
				}
			}

			/// <summary>
			/// Same walk as cspqqu.MoveNext, except the buffer comes from jgxafs.dylpvw instead of
			/// dylptl.
			/// </summary>
			bool IEnumerator.MoveNext()
			{
				bool finished = false;
				try
				{
					switch (imbowo)
					{
						case 0:
							imbowo = -1;
							UIntPtr length;
							IntPtr data = imbowr.jgxafs.dylpvw(out length);
							points = new iodhbt(data, (int)(uint)length);
							imbowo = -3;
							pointIndex = 0;
							break;
						case 1:
							imbowo = -3;
							pointIndex++;
							break;
						default:
							finished = true;
							return false;
					}
					if (pointIndex < points.jlmpqo)
					{
						double x = points.sgkcqg(pointIndex);
						double y = points.sgkcqh(pointIndex);
						current = new iodhnm(x, y);
						imbowo = 1;
						finished = true;
						return true;
					}
					ReleasePoints();
					points = null;
					finished = true;
					return false;
				}
				finally
				{
					if (!finished)
					{
						((IDisposable)this).Dispose();
					}
				}
			}

			private void ReleasePoints()
			{
				imbowo = -1;
				if (points != null)
				{
					((IDisposable)points).Dispose();
				}
			}

			iodhnm IEnumerator<iodhnm>.Current
			{
				[DebuggerHidden]
				get
				{
					return current;
				}
			}

			[DebuggerHidden]
			void IEnumerator.Reset()
			{
				throw new NotSupportedException();
			}

			object IEnumerator.Current
			{
				[DebuggerHidden]
				[return: iodgvl((byte)0)]
				get
				{
					return current;
				}
			}

			[DebuggerHidden]
			[return: iodgvl((byte)0)]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<iodhnm>)this).GetEnumerator();
			}
		}

		private sealed partial class cspqqw : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
		{
			private int cpsdvo;

			[iodgvl((byte)0)]
			private string current;

			private int cpsdvq;

			[iodgvl((byte)0)]
			private iodhgn[] cpsdvr;

			[iodgvl((byte)0)]
			public iodhgn[] cpsdvs;

			[iodgvl((byte)0)]
			private iodhgn[] values;

			private int valueIndex;

			[DebuggerHidden]
			public cspqqw(int state)
			{
				cpsdvo = state;
				cpsdvq = Thread.CurrentThread.ManagedThreadId;
			}

			[DebuggerHidden]
			void IDisposable.Dispose()
			{
			}

			bool IEnumerator.MoveNext()
			{
				switch (cpsdvo)
				{
					case 0:
						cpsdvo = -1;
						// The array is read from cpsdvr, not from the public cpsdvs.
						values = cpsdvr;
						valueIndex = 0;
						break;
					// States 2, 4, 9 and 11 emit the second string for a value that yields two
					// strings. The states they move to (3, 5, 10, 12) then advance the index.
					case 2:
						current = iodiio.agynar("", 62275);
						cpsdvo = 3;
						return true;
					case 4:
						current = iodiio.agynar("", 57738);
						cpsdvo = 5;
						return true;
					case 9:
						current = iodiio.agynar("", 62275);
						cpsdvo = 10;
						return true;
					case 11:
						current = iodiio.agynar("", 57738);
						cpsdvo = 12;
						return true;
					// These states all mean the current value is finished, so the index moves to
					// the next element.
					case 1:
					case 3:
					case 5:
					case 6:
					case 7:
					case 8:
					case 10:
					case 12:
						cpsdvo = -1;
						valueIndex++;
						break;
					default:
						return false;
				}
				// An empty array ends at once and leaves Current unchanged.
				while (valueIndex < values.Length)
				{
					// Values 2, 4, 6 and 9 yield one string each. Value 1 yields key 62157 then
					// key 57738. Value 3 yields 62157 then 62275. Value 7 yields 63468 then 57738.
					// Value 8 yields 63468 then 62275. For example, the array [3, 5] yields two
					// strings, because 5 matches no case.
					switch ((int)values[valueIndex])
					{
						case 1:
							current = iodiio.agynar("", 62157);
							cpsdvo = 4;
							return true;
						case 2:
							current = iodiio.agynar("", 62157);
							cpsdvo = 1;
							return true;
						case 3:
							current = iodiio.agynar("", 62157);
							cpsdvo = 2;
							return true;
						case 4:
							current = iodiio.agynar("", 57738);
							cpsdvo = 6;
							return true;
						case 6:
							current = iodiio.agynar("", 62275);
							cpsdvo = 7;
							return true;
						case 7:
							current = iodiio.agynar("", 63468);
							cpsdvo = 11;
							return true;
						case 8:
							current = iodiio.agynar("", 63468);
							cpsdvo = 9;
							return true;
						case 9:
							current = iodiio.agynar("", 63468);
							cpsdvo = 8;
							return true;
					}
					// Values with no case, such as 0 or 5, produce nothing and are skipped here.
					valueIndex++;
				}
				values = null;
				return false;
			}

			string IEnumerator<string>.Current
			{
				[DebuggerHidden]
				[return: iodgvl((byte)0)]
				get
				{
					return current;
				}
			}

			[DebuggerHidden]
			void IEnumerator.Reset()
			{
				throw new NotSupportedException();
			}

			object IEnumerator.Current
			{
				[DebuggerHidden]
				[return: iodgvl((byte)0)]
				get
				{
					return current;
				}
			}

			[DebuggerHidden]
			[return: iodgvl((byte)0)]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<string>)this).GetEnumerator();
			}
		}

		/// <summary>
		/// Cdecl marshaling lets these delegate types be passed to or received from native code as
		/// function pointers. Any instance handed to native code must stay referenced for as long
		/// as the native side may call it.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		[iodgvm((byte)0)]
		private delegate bool cspqqk(IntPtr apym, long apyn, ulong apyo, IntPtr apyp);

		[iodgvm((byte)0)]
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate long cspqql(IntPtr apys, UIntPtr apyt, IntPtr apyu);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		[iodgvm((byte)0)]
		private delegate long cspqqm(long apyx, IntPtr apyy, IntPtr apyz);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		[iodgvm((byte)0)]
		private delegate long cspqqn(IntPtr apzc);
	}
}
