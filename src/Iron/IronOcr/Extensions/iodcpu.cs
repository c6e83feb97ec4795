/*
 * Resolves a named item into an iodcpr. yptlfw builds a context around a nested OwnerResolver,
 * picks a definition and caches it, and checks it against the context. It then tries candidates in
 * order and returns the first whose check passes. During the lookup the OwnerResolver first asks
 * the assigned xstplf resolver; when that yields null, it raises nbfukg or fwulvo so subscribers
 * can supply the value through the event args. yptlfv wraps the lookup as a yes/no test.
 */
using System;
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    internal sealed class iodcpu : iodcmh, iodcmi
    {
        private iodcmz _resolver;
        private iodcnb _definition;
        private iodcmq _settings;

        public event EventHandler<iodcln> nbfukg;

        protected void RaiseItemUnresolved(iodcln args)
        {
            // The delegate is copied to a local so that a handler removed on another thread
            // between the null check and the call cannot cause a null dereference.
            EventHandler<iodcln> handler = nbfukg;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Lets the nested OwnerResolver raise nbfukg through the protected raiser; yptlfu does the
        /// same for fwulvo.
        /// </summary>
        internal void yptlft(iodcln args)
        {
            RaiseItemUnresolved(args);
        }

        public event EventHandler<iodclo> fwulvo;

        protected void RaiseDefinitionUnresolved(iodclo args)
        {
            EventHandler<iodclo> handler = fwulvo;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void yptlfu(iodclo args)
        {
            RaiseDefinitionUnresolved(args);
        }

        public iodcmz xstplf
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
        public iodcnb xstplg
        {
            get
            {
                return _definition;
            }
            set
            {
                _definition = value;
            }
        }
        /// <summary>
        /// Filled from iodcnh.ugvlvc.pkeewn the first time it is read while null, so assigning null
        /// makes the next read fetch that default again.
        /// </summary>
        public iodcmq xstplh
        {
            get
            {
                if (_settings == null)
                {
                    _settings = iodcnh.ugvlvc.pkeewn;
                }
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }
        /// <summary>
        /// A null result gives false, and so does any exception from yptlfw, including
        /// ArgumentNullException for a null name and the failure exceptions thrown after the
        /// candidate loop.
        /// </summary>
        public bool yptlfv(string name, Type type = null, object state = null)
        {
            try { return yptlfw(name, type, state) != null; }
            catch (Exception)
            {
                return false;
            }
        }
        public iodcpr yptlfw(string name, Type type = null, object state = null)
        {
            if (name == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 60256), iodiil.agynah(982)));
            }
            // The context holds the OwnerResolver, so lookups made while processing name go
            // through xstplf and then the two events.
            iodcpv context = new iodcpv(new OwnerResolver(this, type, state));
            iodcnb definition = xstplg;
            context.jonhfb(name);
            // A definition is chosen only when none is cached; it is then stored in xstplg, so
            // later calls reuse it whatever type they pass.
            if (definition == null)
            {
                iodcma typeDefinition = iodcri.yqolnc(type);
                if (typeDefinition == null)
                {
                    definition = context.ywwied;
                }
                else
                {
                    definition = typeDefinition;
                    // When the context's own definition is an iodclz, it receives kteatx from the
                    // type definition and is used in its place.
                    iodclz contextDefinition = context.ywwied as iodclz;
                    if (contextDefinition != null)
                    {
                        contextDefinition.kteatx = typeDefinition.kteatx;
                        definition = context.ywwied;
                    }
                }
                if (definition == null)
                {
                    throw iodcrk.uvjnvg.wkkgyc(null);
                }
                xstplg = definition;
            }
            iodcri.yqolnb(definition);
            if (!definition.vrinsp(context.ywwief, context.ywwiee))
            {
                throw iodcrk.uvjnvd.wkkgyc(null);
            }
            iodcmq settings = xstplh;
            List<iodcrj> failures = new List<iodcrj>();
            // Candidates are checked in order, and the first that passes is returned without
            // checking the rest.
            foreach (iodcpr candidate in iodcqt.ftxopm(context.ywwiej, type))
            {
                iodcrj check = iodcri.yqolmx(candidate, settings, type, state);
                if (check.wkkgyb())
                {
                    return candidate;
                }
                failures.Add(check);
            }
            // With exactly one failure its own exception is thrown. Two or more are combined by
            // yqolna. When there were no candidates at all, uvjnuz is thrown.
            if (failures.Count == 1)
            {
                throw failures[0].wkkgyc(null);
            }
            if (failures.Count > 1)
            {
                throw iodcri.yqolna(failures);
            }
            throw iodcrk.uvjnuz.wkkgyc(null);
        }
        public iodcpu()
        {
        }
        private sealed class OwnerResolver : iodcph
        {
            private iodcpu _owner;
            private Type _type;

            private object _state;
            public OwnerResolver(iodcpu owner, Type type, object state)
            {
                if (owner == null)
                {
                    throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 57820), iodiil.agynah(1068)));
                }
                _owner = owner;
                _type = type;
                _state = state;
            }
            /// <summary>
            /// Fallback order: xstplf.xmpvku first, then nbfukg subscribers, who set lvodjh. With
            /// no subscriber, the value args starts with is returned.
            /// </summary>
            public override iodcpg xmpvku(string name)
            {
                iodcmz resolver = _owner.xstplf;
                iodcpg result = resolver != null ? resolver.xmpvku(name) : null;
                if (result != null)
                {
                    return result;
                }
                iodcln args = new iodcln(name);
                _owner.yptlft(args);
                return args.lvodjh;
            }
            /// <summary>
            /// Same fallback for definitions: xstplf.xmpvkv, then fwulvo subscribers setting
            /// aohmxf.
            /// </summary>
            public override iodcnb wvviri(string name)
            {
                iodcmz resolver = _owner.xstplf;
                iodcnb result = resolver != null ? resolver.xmpvkv(name) : null;
                if (result != null)
                {
                    return result;
                }
                iodclo args = new iodclo(name);
                _owner.yptlfu(args);
                return args.aohmxf;
            }
        }
    }
}
