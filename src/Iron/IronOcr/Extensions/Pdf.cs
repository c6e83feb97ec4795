/*
 * Collects optional settings for reading and writing images and turns each setting that has a
 * value into a ugsxxn entry through the ysforu property. Each class passes a MagickFormat value to
 * its base constructor and keeps its settings in fields that are null until set. In PdfReadDefines
 * and JpegWriteDefines, unset settings give no entry, so a fresh object yields an empty sequence.
 * Those two classes build their entries with iterator blocks. JpegReadDefines instead returns a
 * hand-written DefinesIterator that serves as both the sequence and its enumerator.
 */
namespace IronOcr.Extensions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;
    using ImageMagick;

    /// <summary>
    /// Holds four optional settings, and each one that is null gives no entry from ysforu.
    /// </summary>
    internal sealed class PdfReadDefines : ugsxwz
    {
        private ugsyfj fitPage;
        /// <summary>
        /// A null password is skipped, but an empty string is still emitted, unlike
        /// QuantizationTables in JpegWriteDefines, which skips empty strings too.
        /// </summary>
        private string password;
        private bool? useCropBox;
        private bool? useTrimBox;

        public PdfReadDefines() : base((MagickFormat)ugszaq.ydkbom(2965))
        {
        }

        public ugsyfj FitPage
        {
            get => 
                this.fitPage;
            set => 
                this.fitPage = value;
        }

        public string Password
        {
            get => 
                this.password;
            set => 
                this.password = value;
        }

        public bool? UseCropBox
        {
            get => 
                this.useCropBox;
            set => 
                this.useCropBox = value;
        }

        public bool? UseTrimBox
        {
            get => 
                this.useTrimBox;
            set => 
                this.useTrimBox = value;
        }

        /// <summary>
        /// As an iterator block, this reads the properties when the sequence is enumerated, not
        /// when it is fetched, so later changes still show up. Entries come out in the order
        /// FitPage, Password, UseCropBox, UseTrimBox.
        /// </summary>
        public override IEnumerable<ugsxxn> ysforu
        {
            get
            {
                if (this.FitPage != null)
                {
                    yield return this.vqfrag(ugszat.ydkbow("", 58155), this.FitPage);
                }

                if (this.Password != null)
                {
                    // The password entry is built directly as a ugsxqi, while the other settings
                    // go through base-class helpers.
                    yield return new ugsxqi(ugszat.ydkbow("", 63315), this.Password);
                }

                if (this.UseCropBox.HasValue)
                {
                    // Only whether the flag is set matters here, so false produces an entry just
                    // as true does.
                    yield return this.vqfrac(ugszat.ydkbow("", 60008), this.UseCropBox.Value);
                }

                if (this.UseTrimBox.HasValue)
                {
                    yield return this.vqfrac(ugszat.ydkbow("", 60688), this.UseTrimBox.Value);
                }
            }
        }
    }

    internal sealed partial class JpegReadDefines : ugsxwz
    {
        private bool? blockSmoothing;
        private int? colors;
        private ugsxwi? dctMethod;
        private bool? fancyUpsampling;
        private ugsyfj size;
        private ugsxwj? skipProfiles;

        public JpegReadDefines() : base((MagickFormat)ugszaq.ydkbom(15))
        {
        }

        public bool? BlockSmoothing
        {
            get => 
                this.blockSmoothing;
            set => 
                this.blockSmoothing = value;
        }

        public int? Colors
        {
            get => 
                this.colors;
            set => 
                this.colors = value;
        }

        public ugsxwi? DctMethod
        {
            get => 
                this.dctMethod;
            set => 
                this.dctMethod = value;
        }

        public bool? FancyUpsampling
        {
            get => 
                this.fancyUpsampling;
            set => 
                this.fancyUpsampling = value;
        }

        public ugsyfj Size
        {
            get => 
                this.size;
            set => 
                this.size = value;
        }

        public ugsxwj? SkipProfiles
        {
            get => 
                this.skipProfiles;
            set => 
                this.skipProfiles = value;
        }

        /// <summary>
        /// Each get creates a new DefinesIterator in its starting state, linked back to this object
        /// through owner.
        /// </summary>
        public override IEnumerable<ugsxxn> ysforu =>
            new DefinesIterator(ugszaq.ydkbom(113)) { owner = this };

        private sealed partial class DefinesIterator : IEnumerable<ugsxxn>, IEnumerable, IEnumerator<ugsxxn>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Starts at the value given to the constructor, and GetEnumerator compares it with
            /// ugszaq.ydkbom(113) to decide whether this instance may act as its own enumerator.
            /// </summary>
            private int state;
            private ugsxxn current;
            /// <summary>
            /// Recorded at construction so that only the creating thread can reuse this instance as
            /// the enumerator.
            /// </summary>
            private int initialThreadId;
            /// <summary>
            /// Set by the creator after construction, and copied into every new iterator that
            /// GetEnumerator makes.
            /// </summary>
            public JpegReadDefines owner;

            [DebuggerHidden]
            public DefinesIterator(int initialState)
            {
                this.state = initialState;
                this.initialThreadId = Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
            }

            [DebuggerHidden]
            void IEnumerator.Reset()
            {
                // Restarting is not supported, so a second pass has to call GetEnumerator again,
                // which gives a new iterator once this one has left its starting state.
                throw new NotSupportedException();
            }

            [DebuggerHidden]
            IEnumerator<ugsxxn> IEnumerable<ugsxxn>.GetEnumerator()
            {
                // The first call on the creating thread returns this same object and moves its
                // state on. A second call, or a call from another thread, gets an independent
                // iterator that shares the same owner.
                if (this.state == ugszaq.ydkbom(113) && this.initialThreadId == Thread.CurrentThread.ManagedThreadId)
                {
                    this.state = ugszaq.ydkbom(2);
                    return this;
                }

                DefinesIterator iterator = new DefinesIterator(ugszaq.ydkbom(2));
                iterator.owner = this.owner;
                return iterator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator() => 
                ((IEnumerable<ugsxxn>) this).GetEnumerator();

            /// <summary>
            /// Both Current properties return the one stored field, holding the value that was
            /// stored there last.
            /// </summary>
            ugsxxn IEnumerator<ugsxxn>.Current
            {
                [DebuggerHidden]
                get => 
                    this.current;
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get => 
                    this.current;
            }
        }
    }

    internal sealed partial class JpegWriteDefines : ugsxxa
    {
        private bool? arithmeticCoding;
        private ugsxwi? dctMethod;
        private int? extent;
        private bool? optimizeCoding;
        private string quantizationTables;
        private ugsxwl? samplingFactor;

        public JpegWriteDefines() : base((MagickFormat)ugszaq.ydkbom(15))
        {
        }

        public bool? ArithmeticCoding
        {
            get => 
                this.arithmeticCoding;
            set => 
                this.arithmeticCoding = value;
        }

        public ugsxwi? DctMethod
        {
            get => 
                this.dctMethod;
            set => 
                this.dctMethod = value;
        }

        public int? Extent
        {
            get => 
                this.extent;
            set => 
                this.extent = value;
        }

        public bool? OptimizeCoding
        {
            get => 
                this.optimizeCoding;
            set => 
                this.optimizeCoding = value;
        }

        public string QuantizationTables
        {
            get => 
                this.quantizationTables;
            set => 
                this.quantizationTables = value;
        }

        public ugsxwl? SamplingFactor
        {
            get => 
                this.samplingFactor;
            set => 
                this.samplingFactor = value;
        }

        /// <summary>
        /// Also read lazily, in a fixed order, with each unset setting left out.
        /// </summary>
        public override IEnumerable<ugsxxn> ysforu
        {
            get
            {
                if (this.ArithmeticCoding.HasValue)
                {
                    yield return this.vqfrac(ugszat.ydkbow("", 62711), this.ArithmeticCoding.Value);
                }

                if (this.DctMethod.HasValue)
                {
                    // Passes the enum value itself to the generic helper vqfrai, with ugsxwi as
                    // the type argument.
                    yield return this.vqfrai<ugsxwi>(ugszat.ydkbow("", 57422), this.DctMethod.Value);
                }

                if (this.Extent.HasValue)
                {
                    // The number is written followed by a fixed suffix string, so an Extent of 500
                    // becomes the text 500 with that suffix appended.
                    yield return this.vqfrah(ugszat.ydkbow("", 57680), string.Concat(this.Extent.Value.ToString(), ugszat.ydkbow("", 59428)));
                }

                if (this.OptimizeCoding.HasValue)
                {
                    yield return this.vqfrac(ugszat.ydkbow("", 59420), this.OptimizeCoding.Value);
                }

                // Here an empty string counts as unset, so both null and an empty value give no
                // entry.
                if (!string.IsNullOrEmpty(this.QuantizationTables))
                {
                    yield return this.vqfrah(ugszat.ydkbow("", 58334), this.QuantizationTables);
                }

                if (this.SamplingFactor.HasValue)
                {
                    // The emitted value comes from atnwiv(), not from SamplingFactor directly.
                    // HasValue only decides whether the entry appears at all.
                    yield return this.vqfrah(ugszat.ydkbow("", 62922), this.atnwiv());
                }
            }
        }
    }
}
