/*
 * Resolves a resource from a path by loading it, checking it against an archive and returning the
 * first candidate that passes evaluation. qkc builds a tlpyyh loader around a nested
 * ArchiveResolver. The resolver looks names up in the owner's nvnhcu cache first, and otherwise
 * raises the owner's wiwdxu or rnxbrw events so subscribers can supply a result. The archive comes
 * from ResourceArchive when that is set, else from the loader, and it must accept the data read
 * from the path before any candidates are enumerated. lobyah(string, ...) wraps qkc and turns any
 * exception into false.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpyyf : tlpyts, tlpytt
    {
        private tlpyuk resourceCache;

        private tlpyum resourceArchive;

        private tlpyub creationBehavior;

        private EventHandler<tlpysy> resourceMissing;

        private EventHandler<tlpysz> archiveMissing;

        public event EventHandler<tlpysy> wiwdxu
        {
            add
            {
                // Lock-free add: read the current delegate, build the combined one, and publish it
                // only if the field still holds what was read. If another thread changed the field
                // meanwhile, CompareExchange returns the newer value and the loop retries with it.
                EventHandler<tlpysy> eventHandler = null;
                EventHandler<tlpysy> eventHandler2 = this.resourceMissing;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler<tlpysy> value2 = (EventHandler<tlpysy>)Delegate.Combine(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref this.resourceMissing, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
            remove
            {
                // Same retry loop as add, but using Delegate.Remove; removing a handler that was
                // never added leaves the list unchanged.
                EventHandler<tlpysy> eventHandler = null;
                EventHandler<tlpysy> eventHandler2 = this.resourceMissing;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler<tlpysy> value2 = (EventHandler<tlpysy>)Delegate.Remove(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref this.resourceMissing, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
        }

        protected void OnResourceMissing(tlpysy args)
        {
            // Copying the field to a local first means a handler removed on another thread between
            // the null check and the call cannot cause a NullReferenceException.
            EventHandler<tlpysy> eventHandler = this.resourceMissing;
            if (eventHandler != null)
            {
                eventHandler(this, args);
            }
        }

        /// <summary>
        /// Lets the nested ArchiveResolver raise wiwdxu; the overload is chosen by argument type,
        /// tlpysy here and tlpysz below.
        /// </summary>
        internal void lobyah(tlpysy args)
        {
            OnResourceMissing(args);
        }

        public event EventHandler<tlpysz> rnxbrw
        {
            add
            {
                // Same compare-and-swap subscription pattern as wiwdxu, applied to the rnxbrw
                // handlers.
                EventHandler<tlpysz> eventHandler = null;
                EventHandler<tlpysz> eventHandler2 = this.archiveMissing;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler<tlpysz> value2 = (EventHandler<tlpysz>)Delegate.Combine(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref this.archiveMissing, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
            remove
            {
                EventHandler<tlpysz> eventHandler = null;
                EventHandler<tlpysz> eventHandler2 = this.archiveMissing;
                do
                {
                    eventHandler = eventHandler2;
                    EventHandler<tlpysz> value2 = (EventHandler<tlpysz>)Delegate.Remove(eventHandler, value);
                    eventHandler2 = Interlocked.CompareExchange(ref this.archiveMissing, value2, eventHandler);
                }
                while ((object)eventHandler2 != eventHandler);
            }
        }

        protected void OnArchiveMissing(tlpysz args)
        {
            // The local copy guards against concurrent unsubscription, as in OnResourceMissing.
            EventHandler<tlpysz> eventHandler = this.archiveMissing;
            if (eventHandler != null)
            {
                eventHandler(this, args);
            }
        }

        internal void lobyah(tlpysz args)
        {
            OnArchiveMissing(args);
        }

        /// <summary>
        /// ArchiveResolver reads this property on every lookup rather than capturing it at
        /// construction, so replacing it between calls changes later lookups; null turns off the
        /// cache path.
        /// </summary>
        public tlpyuk nvnhcu
        {
            get
            {
                return this.resourceCache;
            }
            set
            {
                this.resourceCache = value;
            }
        }

        public tlpyum ResourceArchive
        {
            get
            {
                return this.resourceArchive;
            }
            set
            {
                this.resourceArchive = value;
            }
        }

        public tlpyub CreationBehavior
        {
            get
            {
                // Lazy default: a null value, including one set explicitly, is replaced by
                // tlpyus.rgywif.pesuaq on the next read. There is no locking, so concurrent first
                // reads may each assign it.
                if (this.creationBehavior == null)
                {
                    this.creationBehavior = tlpyus.rgywif.pesuaq;
                }
                return this.creationBehavior;
            }
            set
            {
                this.creationBehavior = value;
            }
        }

        /// <summary>
        /// Any exception from qkc becomes false, including the ArgumentNullException for a null
        /// path and every resolution failure; the result is true only when qkc returns a non-null
        /// candidate.
        /// </summary>
        public bool lobyah(string tf, Type a = null, object b = null)
        {
            try
            {
                return this.qkc(tf, a, b) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public tlpyyb qkc(string tg, Type a = null, object b = null)
        {
            tlpyum archive = default;
            byte[] data = default;
            if (tg == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg("filePath", tlqbmv.cxgscu(1048)));
            }
            // A new resolver is created for each call and captures a and b, so the fallback lookup
            // in vabohg uses this call's type and state.
            tlpyyh loader = new tlpyyh(new ArchiveResolver(this, a, b));
            loader.wuetct(tg);
            // An explicitly set ResourceArchive takes precedence over the archive the loader
            // produced; with neither, resolution stops with an exception before any data is read.
            archive = this.ResourceArchive;
            if (archive == null)
            {
                archive = loader.juswux;
            }
            if (archive == null)
            {
                throw tlpyyv.cgulsz.qkl(null);
            }
            this.resourceArchive = loader.juswux;
            tlpyyj reader = new tlpyyj();
            // The data is read from the same path the loader was given and must be accepted by the
            // archive, with the loader's archive also passed in, before any candidate is tried.
            data = reader.btawmn(tg);
            tlpyyt.yuqeeb(archive, a);
            if (!archive.vdwwbr(data, loader.juswux))
            {
                throw tlpyyv.cgulsw.qkl(null);
            }
            tlpyub behavior = this.CreationBehavior;
            List<tlpyyu> list = new List<tlpyyu>();
            // Candidates come from tlpyye.amgvyv for the loader's archive and a. The first whose
            // evaluation reports success is returned at once, so later candidates are never
            // evaluated; each failed evaluation is kept for the error below.
            using (IEnumerator<tlpyzc> enumerator = tlpyye.amgvyv(loader.juswux, a).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    tlpyyb candidate = (tlpyyb)enumerator.Current;
                    tlpyyu result = tlpyyt.yuqeeb(candidate, behavior, a, b);
                    if (result.qkm())
                    {
                        return candidate;
                    }
                    list.Add(result);
                }
            }
            // Error choice after the loop: with exactly one failed candidate its own exception is
            // thrown; with two or more they are combined into one exception by tlpyyt.yuqeeb; with
            // no candidates at all a separate exception is thrown.
            if (list.Count == 1)
            {
                throw list[0].qkl(null);
            }
            if (list.Count > 1)
            {
                throw tlpyyt.yuqeeb(list);
            }
            throw tlpyyv.cgulss.qkl(null);
        }

        private sealed class ArchiveResolver : tlpyws, tlpyyg, tlpyuk, tlpyuj, tlpyui
        {
            private tlpyyf owner;

            private Type referenceType;

            private object state;

            /// <summary>
            /// owner must not be null; referenceType and state may be null, and a null
            /// referenceType disables the fallback step in vabohg.
            /// </summary>
            public ArchiveResolver(tlpyyf owner, Type referenceType, object state)
            {
                if (owner == null)
                {
                    throw new ArgumentNullException(tlpziq.toyflg("l_man", tlqbmv.cxgscu(1049)));
                }
                this.owner = owner;
                this.referenceType = referenceType;
                this.state = state;
            }

            public tlpywr vabohg(string name, string fallback)
            {
                // Lookup order: the owner's cache if one is set, then the single-argument vabohg,
                // then tlpytq.cpvbtp with fallback, but only if referenceType is set. Each step
                // runs only when the previous one gave null.
                tlpywr result = null;
                tlpyuk cache = owner.nvnhcu;
                if (cache != null)
                {
                    result = cache.vabohg(name);
                }
                if (result == null)
                {
                    result = vabohg(name);
                }
                if (result == null && referenceType != null)
                {
                    return tlpytq.cpvbtp(fallback, owner.nvnhcu, referenceType, state);
                }
                return result;
            }

            public override tlpyyw wyglbr(string name)
            {
                // When the owner has a cache, its answer is returned even if it is null; the base
                // implementation is used only when no cache is set.
                tlpyuk cache = owner.nvnhcu;
                if (cache != null)
                {
                    return cache.wyglbr(name);
                }
                return base.wyglbr(name);
            }

            public override tlpyyx wyglbs(string name)
            {
                tlpyuk cache = owner.nvnhcu;
                if (cache != null)
                {
                    return cache.wyglbs(name);
                }
                return base.wyglbs(name);
            }

            public override tlpywr vabohh(string name)
            {
                // Raises wiwdxu and returns whatever handlers stored in the args' gphdow; if
                // several handlers set it, the last one to do so wins.
                tlpysy args = new tlpysy(name);
                owner.lobyah(args);
                return args.gphdow;
            }

            public override tlpyum vabohi(string name)
            {
                tlpysz args = default;
                tlpyum archive = null;
                // The archive-missing event is raised only when there is no cache or the cache
                // returns null for the name, and the result is whatever handlers left in heaiem.
                tlpyuk cache = owner.nvnhcu;
                if (cache != null)
                {
                    archive = cache.lwiufp(name);
                }
                if (archive == null)
                {
                    args = new tlpysz(name);
                    owner.lobyah(args);
                    archive = args.heaiem;
                }
                return archive;
            }
        }
    }
}
