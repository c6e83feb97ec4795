/*
 * Nested enumerators of bpetgs turn pull-style reads from its lxpeny member into sequences. Three
 * of them yield strings, and two yield bpetxq values built from pairs of doubles. Each keeps an
 * integer state, the last produced value and the id of the thread that created it. Where
 * GetEnumerator is shown, it hands back the same object only while that object is unclaimed and on
 * its creating thread; otherwise it builds a fresh one pointing at the same bpetgs. The string
 * enumerators call a start method once and then read until a null string ends the sequence. The
 * pair enumerators fetch a pointer and a size once, wrap them in a bpetht, index through it, and
 * release that wrapper at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Data.Common;

namespace IronOcr.Extensions
{
    internal sealed partial class bpetgs : IDisposable, bpettw<byte>, bpetts, IEquatable<bpettw<byte>>, IComparable<bpettw<byte>>, bpetgp
    {
        private sealed partial class ksplhp : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, System.Collections.IEnumerator
        {
            /// <summary>
            /// State 0 means not yet started, 1 means a value was just produced, and -1 means
            /// running or finished. Any other value, including the -2 that GetEnumerator expects on
            /// an unclaimed instance, returns false without touching lxpeny.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                int num = yakppu;
                bpetgs obj = yakppx;
                string text;

                if (num != 0)
                {
                    if (num != 1)
                    {
                        return false;
                    }

                    // The state is set to -1 before the read, so if wglmoo throws, later calls
                    // fall to the default branch and return false instead of reading again.
                    yakppu = -1;
                    text = obj.lxpeny.wglmoo();
                }
                else
                {
                    // On the first call, wglmqo runs exactly once for this enumerator, before the
                    // first wglmoo read. A fresh enumerator from GetEnumerator runs it again.
                    yakppu = -1;
                    obj.lxpeny.wglmqo();
                    text = obj.lxpeny.wglmoo();
                }

                // A null string is the end marker. The state stays -1, so every later MoveNext
                // returns false; with reads "a", "b", null the calls return true, true, false.
                if (text == null)
                {
                    return false;
                }

                // The string is stored before the state returns to 1, so Current shows it, and the
                // next call resumes at the read branch.
                yakppv = text;
                yakppu = 1;
                return true;
            }

            /// <summary>
            /// Returns the last stored string, which is null before the first successful MoveNext.
            /// </summary>
            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.yakppv;
                }
            }

            /// <summary>
            /// Restarting is not supported. A new pass needs a new GetEnumerator call, which builds
            /// a fresh enumerator once this one has been claimed.
            /// </summary>
            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.yakppv;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
            {
                bpetgs.ksplhp ksplhp;
                // This object is reused only if it is still unclaimed (-2) and the caller is its
                // creating thread. Any other call gets a new instance at state 0 that shares
                // yakppx, so two passes never share a position.
                if (this.yakppu == -2 && Thread.CurrentThread.ManagedThreadId == yakppw)
                {
                    this.yakppu = 0;
                    ksplhp = this;
                }
                else
                {
                    ksplhp = new bpetgs.ksplhp(0);
                    ksplhp.yakppx = yakppx;
                }
                return ksplhp;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // Delegates to the generic version, so both routes apply the same reuse rule.
                return ((IEnumerable<string>)this).GetEnumerator();
            }
        }

        private sealed partial class ksplhq : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, System.Collections.IEnumerator
        {
            /// <summary>
            /// Holds the enumeration state: 0 before start, 1 after a yield, -1 while running or
            /// once done.
            /// </summary>
            private int kvkoxt;
            /// <summary>
            /// Holds the last produced string, which both Current getters return.
            /// </summary>
            private string kvkoxu;
            /// <summary>
            /// Holds the id of the creating thread, for the same-thread reuse check.
            /// </summary>
            private int kvkoxv;
            /// <summary>
            /// The owner whose lxpeny supplies the strings. It must be set before MoveNext, which
            /// dereferences it.
            /// </summary>
            public bpetgs kvkoxw;

            [DebuggerHidden]
            public ksplhq(int odt)
            {
                // The starting state decides use: 0 makes the instance immediately enumerable,
                // while -2 marks it as not yet claimed by GetEnumerator.
                kvkoxt = odt;
                kvkoxv = Thread.CurrentThread.ManagedThreadId;
            }

            /// <summary>
            /// Nothing is held between reads, so disposal has no work.
            /// </summary>
            [DebuggerHidden]
            void IDisposable.Dispose()
            {
            }

            /// <summary>
            /// Follows the same protocol as the other string enumerators, with wglmqp as the
            /// one-time start call and wglmop as the per-item read that returns null at the end.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                int num = kvkoxt;
                bpetgs bpetgs = kvkoxw;
                string text;

                if (num != 0)
                {
                    if (num != 1)
                    {
                        return false;
                    }

                    kvkoxt = -1;
                    text = bpetgs.lxpeny.wglmop();
                }
                else
                {
                    kvkoxt = -1;
                    bpetgs.lxpeny.wglmqp();
                    text = bpetgs.lxpeny.wglmop();
                }

                if (text == null)
                {
                    return false;
                }

                kvkoxu = text;
                kvkoxt = 1;
                return true;
            }

            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.kvkoxu;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.kvkoxu;
                }
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<string>)this).GetEnumerator();
            }
        }

        private sealed partial class ksplhr : IEnumerable<bpetrf>, IEnumerable, IEnumerator<bpetrf>, IDisposable, System.Collections.IEnumerator
        {
            /// <summary>
            /// Holds the enumeration state, checked against -2 by GetEnumerator for reuse.
            /// </summary>
            private int geurbn;
            /// <summary>
            /// Holds the last produced bpetrf, which is the default value before any item.
            /// </summary>
            private bpetrf geurbo;
            /// <summary>
            /// Holds the id of the creating thread for the reuse check.
            /// </summary>
            private int geurbp;
            /// <summary>
            /// The owner copied into every fresh instance GetEnumerator builds.
            /// </summary>
            public bpetgs geurbq;

            [DebuggerHidden]
            public ksplhr(int odu)
            {
                geurbn = odu;
                geurbp = Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
            }

            bpetrf System.Collections.Generic.IEnumerator<bpetrf>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.geurbo;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.geurbo;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<bpetrf> System.Collections.Generic.IEnumerable<bpetrf>.GetEnumerator()
            {
                bpetgs.ksplhr ksplhr;
                // Reuse is allowed only for an unclaimed instance on its creating thread;
                // otherwise a new instance starts at 0 with the same owner.
                if (this.geurbn == -2 && Thread.CurrentThread.ManagedThreadId == geurbp)
                {
                    this.geurbn = 0;
                    ksplhr = this;
                }
                else
                {
                    ksplhr = new bpetgs.ksplhr(0);
                    ksplhr.geurbq = geurbq;
                }
                return ksplhr;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<bpetrf>)this).GetEnumerator();
            }
        }

        private sealed partial class ksplhs : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, System.Collections.IEnumerator
        {
            private int knqbtu;
            private string knqbtv;
            private int knqbtw;
            public bpetgs knqbtx;

            [DebuggerHidden]
            public ksplhs(int odv)
            {
                this.knqbtu = odv;
                this.knqbtw = Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
            }

            /// <summary>
            /// Uses wglmqq as the one-time start call and wglmoq as the per-item read. Null ends
            /// the sequence and leaves the state at -1.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                int num = knqbtu;
                bpetgs obj = knqbtx;
                string text;

                if (num != 0)
                {
                    if (num != 1)
                    {
                        return false;
                    }

                    knqbtu = -1;
                    text = obj.lxpeny.wglmoq();
                }
                else
                {
                    knqbtu = -1;
                    obj.lxpeny.wglmqq();
                    text = obj.lxpeny.wglmoq();
                }

                if (text == null)
                {
                    return false;
                }

                knqbtv = text;
                knqbtu = 1;
                return true;
            }

            string System.Collections.Generic.IEnumerator<string>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.knqbtv;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.knqbtv;
                }
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<string>)this).GetEnumerator();
            }
        }

        private sealed partial class ksplht : IEnumerable<bpetxq>, IEnumerable, IEnumerator<bpetxq>, IDisposable, System.Collections.IEnumerator
        {
            /// <summary>
            /// Besides 0, 1 and -1, the state -3 marks that the bpetht wrapper is live and must be
            /// released if the body fails.
            /// </summary>
            private int btnpof;
            private bpetxq btnpog;
            private int btnpoh;
            public bpetgs btnpoi;
            /// <summary>
            /// The wrapper over the pointer and size fetched on the first MoveNext, released at the
            /// end.
            /// </summary>
            private bpetht btnpoj;
            /// <summary>
            /// Holds the index of the next wrapper entry to turn into a bpetxq.
            /// </summary>
            private int btnpok;

            [DebuggerHidden]
            public ksplht(int odw)
            {
                this.btnpof = odw;
                this.btnpoh = Thread.CurrentThread.ManagedThreadId;
            }

            /// <summary>
            /// The completed flag records whether the body finished normally, so the finally block
            /// disposes only when an exception escaped.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                bool result;
                bool completed = false;
                try
                {
                    int num = this.btnpof;
                    bpetgs bpetgs = this.btnpoi;
                    if (num != 0)
                    {
                        if (num != 1)
                        {
                            // For an unknown state, completed is set first, so the finally block
                            // leaves everything alone.
                            completed = true;
                            return false;
                        }
                        // On resuming after a yield, -3 marks the wrapper live again and the index
                        // moves to the next entry.
                        this.btnpof = -3;
                        this.btnpok++;
                    }
                    else
                    {
                        // The state stays -1 while wglmnf runs and the wrapper is built. It
                        // becomes -3 only once a wrapper exists to release.
                        this.btnpof = -1;
                        UIntPtr num2;
                        IntPtr intPtr = bpetgs.lxpeny.wglmnf(out num2);
                        // The size reported through num2 is narrowed to int for bpetht.
                        this.btnpoj = new bpetht(intPtr, (int)(uint)num2);
                        this.btnpof = -3;
                        this.btnpok = 0;
                    }

                    // The index is compared with tflxoh. With tflxoh 3 the calls yield entries 0,
                    // 1 and 2, and the fourth call releases the wrapper and returns false.
                    if (this.btnpok < this.btnpoj.tflxoh)
                    {
                        // Both doubles come from the same index and form one bpetxq.
                        double num3 = this.btnpoj.xrhknq(this.btnpok);
                        double num4 = this.btnpoj.xrhknr(this.btnpok);
                        this.btnpog = new bpetxq(num3, num4);
                        // State 1 marks a value as ready, so the next call takes the resume
                        // branch.
                        this.btnpof = 1;
                        result = true;
                    }
                    else
                    {
                        // At the end of the data, bpthsk sets the state to -1 and disposes the
                        // wrapper, so later calls return false. Nulling the field drops the
                        // released wrapper.
                        this.bpthsk();
                        this.btnpoj = null;
                        result = false;
                    }
                    completed = true;
                }
                finally
                {
                    // Runs only when an exception left the body, in which case the enumerator is
                    // disposed before the exception propagates.
                    if (!completed)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
                return result;
            }

            /// <summary>
            /// Releases the wrapper on normal completion. The null check covers a wrapper that was
            /// never created or already dropped.
            /// </summary>
            private void bpthsk()
            {
                bpetgs.ksplht ksplht = this;
                ksplht.btnpof = -1;
                if (btnpoj != null)
                {
                    ((IDisposable)btnpoj).Dispose();
                }
            }

            bpetxq System.Collections.Generic.IEnumerator<bpetxq>.Current
            {
                [DebuggerHidden]
                get
                {
                    // Returns the last built bpetxq, which is the default value before the first
                    // successful MoveNext.
                    return this.btnpog;
                }
            }

            [DebuggerHidden]
            void System.Collections.IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            object System.Collections.IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.btnpog;
                }
            }

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<bpetxq> System.Collections.Generic.IEnumerable<bpetxq>.GetEnumerator()
            {
                bpetgs.ksplht ksplht;
                // A fresh instance copies only btnpoi, so it fetches its own wrapper and keeps its
                // own index.
                if (this.btnpof == -2 && Thread.CurrentThread.ManagedThreadId == btnpoh)
                {
                    this.btnpof = 0;
                    ksplht = this;
                }
                else
                {
                    ksplht = new bpetgs.ksplht(0);
                    ksplht.btnpoi = btnpoi;
                }
                return ksplht;
            }

            [DebuggerHidden]
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<bpetxq>)this).GetEnumerator();
            }
        }

        private sealed partial class ksplhu : IEnumerable<bpetxq>, IEnumerable, IEnumerator<bpetxq>, IDisposable, System.Collections.IEnumerator
        {
            /// <summary>
            /// Holds the state, which uses the same values as ksplht, including -3 while the
            /// wrapper is live.
            /// </summary>
            private int osmhiz;
            private bpetxq osmhja;
            private int osmhjb;
            public bpetgs osmhjc;
            /// <summary>
            /// The wrapper over the pointer and size from wglmpq.
            /// </summary>
            private bpetht osmhjd;
            /// <summary>
            /// Holds the index of the next entry to yield.
            /// </summary>
            private int osmhje;

            [DebuggerHidden]
            public ksplhu(int odx)
            {
                osmhiz = odx;
                osmhjb = Thread.CurrentThread.ManagedThreadId;
            }

            /// <summary>
            /// Follows the same steps as ksplht's MoveNext, except that the pointer and size come
            /// from wglmpq and normal completion releases through umgmwd.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                bool result;
                bool completed = false;
                try
                {
                    int num = osmhiz;
                    bpetgs bpetgs = osmhjc;
                    if (num != 0)
                    {
                        if (num != 1)
                        {
                            completed = true;
                            return false;
                        }
                        osmhiz = -3;
                        // Moves to the next entry after a yield; -3 marks the wrapper live again.
                        osmhje++;
                    }
                    else
                    {
                        osmhiz = -1;
                        UIntPtr num2;
                        IntPtr intPtr = bpetgs.lxpeny.wglmpq(out num2);
                        osmhjd = new bpetht(intPtr, (int)(uint)num2);
                        osmhiz = -3;
                        osmhje = 0;
                    }

                    // When osmhje reaches tflxoh the sequence ends; a zero size yields nothing and
                    // releases the wrapper on the first call.
                    if (osmhje < osmhjd.tflxoh)
                    {
                        double num3 = osmhjd.xrhknq(osmhje);
                        double num4 = osmhjd.xrhknr(osmhje);
                        osmhja = new bpetxq(num3, num4);
                        osmhiz = 1;
                        result = true;
                    }
                    else
                    {
                        umgmwd();
                        osmhjd = null;
                        result = false;
                    }
                    completed = true;
                }
                finally
                {
                    // Disposes the enumerator only when an exception escaped the body.
                    if (!completed)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
                return result;
            }
        }
    }
}
