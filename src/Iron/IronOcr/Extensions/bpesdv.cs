/*
 * Looks up a bpesds by name. nshcgp parses the name with a bpesdw reader that holds a nested
 * EventResolver, then picks a target and checks it against the reader. It then tries the
 * candidates from bpeseu.cajmbn in order and returns the first one that bpesfj.ortfka accepts. The
 * EventResolver asks the optional hgpfrs resolver first, and when that gives nothing it raises
 * vscvge or wttdeb so handlers can fill in the answer through the event args. nshcgo wraps nshcgp
 * and turns any exception into a boolean, and hgpfru falls back to a shared default context.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class bpesdv:bpesai, bpesaj
    {
        public event System.EventHandler<bperzo> vscvge;

        /// <summary>
        /// Copying the delegate to a local first means a handler that unsubscribes between the null
        /// check and the call cannot cause a null dereference.
        /// </summary>
        protected void xbsgxz(bperzo args)
        {
            System.EventHandler<bperzo> handler = vscvge;
            if(handler != null)
                handler.Invoke(this, args);
        }

        /// <summary>
        /// EventResolver uses this to raise vscvge with args it has built.
        /// </summary>
        internal void nshcgm(bperzo args)
        {
            xbsgxz(args);
        }

        public event System.EventHandler<bperzp> wttdeb;

        protected void xbsgya(bperzp args)
        {
            System.EventHandler<bperzp> handler = wttdeb;
            if(handler != null)
                handler.Invoke(this, args);
        }

        internal void nshcgn(bperzp args)
        {
            xbsgya(args);
        }

        private bpesba _resolver;

        public bpesba hgpfrs
        {
            get
            {
                return _resolver;
            }

            set
            {
                _resolver = value;
            }
        }

        private bpesbc _target;

        public bpesbc hgpfrt
        {
            get
            {
                return _target;
            }

            set
            {
                _target = value;
            }
        }

        private bpesar _context;

        /// <summary>
        /// When no context has been set, the first read fills it from bpesbi.qvmgdr.jskvmt. Setting
        /// null makes the next read fetch that default again.
        /// </summary>
        public bpesar hgpfru
        {
            get
            {
                if(_context == null)
                    _context = bpesbi.qvmgdr.jskvmt;
                return _context;
            }

            set
            {
                _context = value;
            }
        }

        /// <summary>
        /// Gives true only when nshcgp returns non-null. Any exception, including the null-name
        /// check, is caught, and the bpeusp.vskuhm(2) comparison is returned instead.
        /// </summary>
        public bool nshcgo(string name, System.Type type = null, System.Object state = null)
        {
            try
            {
                return nshcgp(name, type, state) != null;
            }
            catch(System.Exception)
            {
                return bpeusp.vskuhm(2) != 0;
            }
        }

        public bpesds nshcgp(string name, System.Type type = null, System.Object state = null)
        {
            if(name == null)
                throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 57662), bpeusp.vskuhm(873)));
            bpesdw reader = new bpesdw(new EventResolver(this, type, state));
            reader.skypwz(name);
            // A target set through hgpfrt takes precedence over the reader's bpavxh. If neither
            // exists, an error is thrown before any candidate is tried.
            bpesbc target = hgpfrt;
            if(target == null)
                target = reader.bpavxh;
            if(target == null)
                throw bpesfl.gjmrmb.rggtbm(null);
            // The field gets the reader's bpavxh whichever target this call uses, so later reads
            // of hgpfrt see the reader's value.
            _target = reader.bpavxh;
            bpesfj.ortfke(target, type);
            // The request is refused when the target's xwmtqi check on the reader's bpavxj and
            // bpavxi fails.
            if(!target.xwmtqi(reader.bpavxj, reader.bpavxi))
                throw bpesfl.gjmrly.rggtbm(null);
            bpesar context = hgpfru;
            System.Collections.Generic.List<bpesfk> failures = new System.Collections.Generic.List<bpesfk>();
            // Each rejected candidate's result is kept, so that once none succeed the failures
            // decide which exception is thrown.
            foreach(bpesds candidate in bpeseu.cajmbn(reader.bpavxn, type))
            {
                bpesfk result = bpesfj.ortfka(candidate, context, type, state);
                if(result.rggtbl())
                    return candidate;
                failures.Add(result);
            }
            // With no success, the collected failures pick the exception, and bpesfl.gjmrlu is the
            // last fallback.
            if(failures.Count == bpeusp.vskuhm(0))
                throw failures[bpeusp.vskuhm(2)].rggtbm(null);
            if(failures.Count > bpeusp.vskuhm(0))
                throw bpesfj.ortfkd(failures);
            throw bpesfl.gjmrlu.rggtbm(null);
        }

        public bpesdv() {}

        private sealed class EventResolver:bpesdi
        {
            /// <summary>
            /// The owner must not be null; type and state are stored with it for this lookup.
            /// </summary>
            public EventResolver(bpesdv owner, System.Type type, System.Object state)
            {
                if(owner == null)
                    throw new System.ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 63404), bpeusp.vskuhm(874)));
                _owner = owner;
                _type = type;
                _state = state;
            }

            /// <summary>
            /// Asks the owner's hgpfrs resolver first. If there is no resolver or it returns null,
            /// a new bperzo is raised through vscvge and whatever the handlers left in giwvec is
            /// returned.
            /// </summary>
            public override bpesdh ycvojl(string name)
            {
                bpesba resolver = _owner.hgpfrs;
                bpesdh result = resolver != null ? resolver.ycvojl(name) : null;
                if(result != null)
                    return result;
                bperzo args = new bperzo(name);
                _owner.nshcgm(args);
                return args.giwvec;
            }

            /// <summary>
            /// Uses the same fallback order as ycvojl, but with the resolver's ogxwpa, the wttdeb
            /// event and bperzp's qtgoeg.
            /// </summary>
            public override bpesbc ycvojp(string name)
            {
                bpesba resolver = _owner.hgpfrs;
                bpesbc result = resolver != null ? resolver.ogxwpa(name) : null;
                if(result != null)
                    return result;
                bperzp args = new bperzp(name);
                _owner.nshcgn(args);
                return args.qtgoeg;
            }

            private bpesdv _owner;

            private System.Type _type;

            private System.Object _state;
        }
    }
}
