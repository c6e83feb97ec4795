/*
 * Turns a buffer returned by gbyecr into a sequence of tlqarw values, using two enumerator state
 * machines that differ only in which gbyecr method supplies the buffer (jdfdjp or jdfdhe). On the
 * first MoveNext, each enumerator gets a pointer and length from its owning tlqaay and wraps them
 * in a tlqabz reader. It then builds one tlqarw per index from the reader's ytrcgv and ytrcgw
 * values until the index reaches ubvcgw. The reader is disposed when the sequence ends, when the
 * enumerator is disposed mid-run, or when MoveNext throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal sealed partial class tlqaay : IDisposable, tlqaoc<byte>, tlqany, IEquatable<tlqaoc<byte>>, IComparable<tlqaoc<byte>>, tlqaav
    {
        /// <summary>
        /// Cdecl makes a delegate of this type, once marshalled to a function pointer, use the
        /// caller-cleans-stack convention; the next three delegate types declare the same.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int ytkiro(IntPtr handle, UIntPtr size, IntPtr data);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool ytkirn(IntPtr handle, long value, ulong size, IntPtr data);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate long ytkirp(long value, IntPtr first, IntPtr second);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate long ytkirq(IntPtr handle);

        /// <summary>
        /// One object serves as both enumerable and enumerator. GetEnumerator treats state -2 as a
        /// fresh enumerable; 0 means ready to start, -3 reader open, 1 item just yielded, -1
        /// finished.
        /// </summary>
        private sealed class ytkiry : IEnumerable<tlqarw>, IEnumerable, IEnumerator<tlqarw>, IDisposable, IEnumerator
        {
            private int state;
            private tlqarw current;
            /// <summary>
            /// Recorded so that GetEnumerator hands back this same instance only on the thread that
            /// created it.
            /// </summary>
            private int initialThreadId;
            /// <summary>
            /// Owner whose gbyecr supplies the buffer; it must be set before the first MoveNext.
            /// </summary>
            public tlqaay qvptte;
            private tlqabz reader;
            /// <summary>
            /// Position in the reader, running from 0 up to ubvcgw - 1.
            /// </summary>
            private int index;

            [System.Diagnostics.DebuggerHidden]
            public ytkiry(int state)
            {
                this.state = state;
                initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [System.Diagnostics.DebuggerHidden]
            void IDisposable.Dispose()
            {
                int currentState = state;
                // Only states -3 and 1 hold an open reader, so disposing in any other state does
                // nothing.
                if (currentState == -3 || currentState == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        ReleaseReader();
                    }
                }
            }

            bool IEnumerator.MoveNext()
            {
                bool completed = false;
                try
                {
                    switch (state)
                    {
                        case 0:
                            // Set to -1 before fetching the buffer, so if jdfdjp or the tlqabz
                            // constructor throws, Dispose skips releasing a reader that was never
                            // stored.
                            state = -1;
                            tlqaay owner = qvptte;
                            UIntPtr length;
                            IntPtr buffer = owner.gbyecr.jdfdjp(out length);
                            reader = new tlqabz(buffer, (int)(uint)length);
                            // From here on, state -3 tells Dispose that the reader is owned and
                            // must be released.
                            state = -3;
                            index = 0;
                            break;

                        case 1:
                            state = -3;
                            // Resuming after a yielded item: the index moves to the next entry.
                            index++;
                            break;

                        default:
                            completed = true;
                            return false;
                    }

                    // For example, with ubvcgw 3 the calls yield indexes 0, 1 and 2 and the fourth
                    // returns false; with ubvcgw 0, the first call releases the reader and ends at
                    // once.
                    if (index >= reader.ubvcgw)
                    {
                        ReleaseReader();
                        reader = null;
                        completed = true;
                        return false;
                    }

                    double first = reader.ytrcgv(index);
                    double second = reader.ytrcgw(index);
                    current = new tlqarw(first, second);
                    // State 1 makes the next MoveNext advance the index and keeps the reader
                    // releasable on Dispose.
                    state = 1;
                    completed = true;
                    return true;
                }
                finally
                {
                    // Only an exception leaves completed false; disposing then frees the reader so
                    // it does not leak.
                    if (!completed)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void ReleaseReader()
            {
                // Setting -1 first makes later MoveNext calls return false and later Dispose calls
                // do nothing.
                state = -1;
                if (reader != null)
                {
                    ((IDisposable)reader).Dispose();
                }
            }

            tlqarw IEnumerator<tlqarw>.Current => current;

            [System.Diagnostics.DebuggerHidden]
            void IEnumerator.Reset()
            {
                // Restarting means calling GetEnumerator again, which fetches a new buffer.
                throw new NotSupportedException();
            }

            object IEnumerator.Current => current;

            [System.Diagnostics.DebuggerHidden]
            IEnumerator<tlqarw> IEnumerable<tlqarw>.GetEnumerator()
            {
                tlqaay.ytkiry ytkiry;
                // Any second enumeration, or one from another thread, gets a new instance in state
                // 0 that shares only the owner, so each enumeration has its own reader.
                if (state != -2 || initialThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    ytkiry = new tlqaay.ytkiry(0);
                    ytkiry.qvptte = qvptte;
                }
                else
                {
                    state = 0;
                    ytkiry = this;
                }
                return ytkiry;
            }

            [System.Diagnostics.DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<tlqarw>)this).GetEnumerator();
            }
        }

        private sealed partial class ytkirx : IEnumerable<tlqarw>, IEnumerable, IEnumerator<tlqarw>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Same steps as ytkiry.MoveNext, with the buffer taken from jdfdhe; gyrtdf holds the
            /// state, gyrtdk the index, gyrtdj the reader, gyrtdg the current item and gyrtdi the
            /// owner.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                bool completed = false;
                try
                {
                    switch (gyrtdf)
                    {
                        case 0:
                            gyrtdf = -1;
                            tlqaay owner = gyrtdi;
                            UIntPtr length;
                            IntPtr buffer = owner.gbyecr.jdfdhe(out length);
                            gyrtdj = new tlqabz(buffer, (int)(uint)length);
                            gyrtdf = -3;
                            gyrtdk = 0;
                            break;

                        case 1:
                            gyrtdf = -3;
                            gyrtdk++;
                            break;

                        default:
                            completed = true;
                            return false;
                    }

                    if (gyrtdk >= gyrtdj.ubvcgw)
                    {
                        // Releases the reader and moves the state to -1, so further calls return
                        // false.
                        myxoar();
                        gyrtdj = null;
                        completed = true;
                        return false;
                    }

                    double first = gyrtdj.ytrcgv(gyrtdk);
                    double second = gyrtdj.ytrcgw(gyrtdk);
                    gyrtdg = new tlqarw(first, second);
                    gyrtdf = 1;
                    completed = true;
                    return true;
                }
                finally
                {
                    if (!completed)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            /// <summary>
            /// Marks the enumeration finished before disposing the reader, so a later Dispose
            /// cannot release it twice.
            /// </summary>
            private void myxoar()
            {
                gyrtdf = -1;
                if (gyrtdj != null)
                {
                    ((IDisposable)gyrtdj).Dispose();
                }
            }

            tlqarw IEnumerator<tlqarw>.Current => gyrtdg;

            [System.Diagnostics.DebuggerHidden]
            void IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            object IEnumerator.Current => gyrtdg;

            [System.Diagnostics.DebuggerHidden]
            IEnumerator<tlqarw> IEnumerable<tlqarw>.GetEnumerator()
            {
                tlqaay.ytkirx ytkirx;
                // gyrtdh is the creating thread's id; the same reuse rule as ytkiry applies.
                if (gyrtdf != -2 || gyrtdh != System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    ytkirx = new tlqaay.ytkirx(0);
                    ytkirx.gyrtdi = gyrtdi;
                }
                else
                {
                    gyrtdf = 0;
                    ytkirx = this;
                }
                return ytkirx;
            }

            [System.Diagnostics.DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<tlqarw>)this).GetEnumerator();
            }
        }
    }
}
