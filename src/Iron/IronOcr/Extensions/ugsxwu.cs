/*
 * Stores seven optional settings for a ugsxxa subclass: five booleans, one ugsxws value and one
 * integer, each null until assigned. ysforu exposes them through DefineEnumerator, a separate
 * enumerable and enumerator class, instead of a yield block. Every read of ysforu creates a new
 * DefineEnumerator tied to this object. Its GetEnumerator hands itself out once, on the thread
 * that created it, and returns fresh copies otherwise, so two loops never share a position.
 */
using ImageMagick;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Threading;

namespace IronOcr.Extensions
{
    internal sealed partial class ugsxwu : ugsxxa
    {
        public ugsxwu() : base((ImageMagick.MagickFormat)ugszaq.ydkbom(124))
        {
        }

        private bool? firstFlag;

        public bool? lxsdme
        {
            get
            {
                return this.firstFlag;
            }
            set
            {
                this.firstFlag = value;
            }
        }

        private ugsxws? mode;
        public ugsxws? lxsdmf
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }

        private bool? secondFlag;

        public bool? lxsdmg
        {
            get
            {
                return this.secondFlag;
            }
            set
            {
                this.secondFlag = value;
            }
        }

        private int? count;

        public int? lxsdmh
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }

        private bool? thirdFlag;

        public bool? lxsdmi
        {
            get
            {
                return this.thirdFlag;
            }
            set
            {
                this.thirdFlag = value;
            }
        }

        private bool? fourthFlag;

        public bool? lxsdmj
        {
            get
            {
                return this.fourthFlag;
            }
            set
            {
                this.fourthFlag = value;
            }
        }

        private bool? fifthFlag;

        public bool? lxsdmk
        {
            get
            {
                return this.fifthFlag;
            }
            set
            {
                this.fifthFlag = value;
            }
        }
        /// <summary>
        /// The start state comes from ugszaq.ydkbom(113), and GetEnumerator tests against that same
        /// call, so the two must stay equal or every loop would get a copy.
        /// </summary>
        public override IEnumerable<ugsxxn> ysforu => new ugsxwu.DefineEnumerator(ugszaq.ydkbom(113)) { owner = this };

        private sealed partial class DefineEnumerator : IEnumerable<ugsxxn>, IEnumerable, IEnumerator<ugsxxn>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Holds the ugszaq.ydkbom(113) value until the object is handed out as an enumerator,
            /// then the ugszaq.ydkbom(2) value.
            /// </summary>
            private int state;
            /// <summary>
            /// Last element stored for Current; it stays null until the enumerator advances.
            /// </summary>
            private ugsxxn current;
            /// <summary>
            /// Creating thread's id, so only that thread may reuse this object as its own
            /// enumerator.
            /// </summary>
            private int initialThreadId;
            /// <summary>
            /// The ugsxwu this sequence belongs to; GetEnumerator copies it into any new instance
            /// it creates.
            /// </summary>
            public ugsxwu owner;

            [DebuggerHidden]
            public DefineEnumerator(int state)
            {
                this.state = state;
                this.initialThreadId = Thread.CurrentThread.ManagedThreadId;
            }

            /// <summary>
            /// Holds no resources, so there is nothing to release.
            /// </summary>
            [DebuggerHidden]
            void IDisposable.Dispose()
            {
            }

            ugsxxn IEnumerator<ugsxxn>.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                // To iterate again, read ysforu again or call GetEnumerator instead of resetting.
                throw new NotSupportedException();
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [DebuggerHidden]
            IEnumerator<ugsxxn> IEnumerable<ugsxxn>.GetEnumerator()
            {
                ugsxwu.DefineEnumerator enumerator;
                // Example: the first foreach on the creating thread finds the start state,
                // switches this object to the running state and gets it back. A second foreach, or
                // one on another thread, sees a different state or thread id and gets a new
                // instance that begins in the running state.
                if (this.state == ugszaq.ydkbom(113) && this.initialThreadId == Thread.CurrentThread.ManagedThreadId)
                {
                    this.state = ugszaq.ydkbom(2);
                    enumerator = this;
                }
                else
                {
                    enumerator = new ugsxwu.DefineEnumerator(ugszaq.ydkbom(2));
                    enumerator.owner = this.owner;
                }
                return enumerator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                // Routes through the generic version so both interfaces keep the same reuse rule.
                return ((IEnumerable<ugsxxn>)this).GetEnumerator();
            }
        }
    }
}
