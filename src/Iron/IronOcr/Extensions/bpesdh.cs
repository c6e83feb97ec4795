/*
 * Base class for items that keep a list of handlers, an extension string and an optional
 * timestamp, and that decide a bpesdg result for a context. Reading xcwdmr, and the derived
 * classes' property getters, first calls yntfca, which passes this instance, Name and a fixed
 * string to each registered handler. yntfcb only looks further when a timestamp has been set: it
 * builds a path from a bpesam service, Name and xcwdmq, wraps it in a bpesgm, and compares the
 * timestamp with that object's ldgrli.
 */
using System;
using System.Collections.Generic;
namespace IronOcr.Extensions
{
    abstract class bpesdh : bpesaw
    {
        private string extension;
        private DateTime? timestamp = null;

        public abstract string Name
        {
            get;
        }

        /// <summary>
        /// Gets the handlers registered with this instance.
        /// </summary>
        public virtual IEnumerable<bpesav> xcwdmp
        {
            // This returns the internal list itself, so callers see later additions and removals.
            get { return handlers; }
        }

        public virtual string xcwdmq
        {
            get { return extension; }

            set { extension = value; }
        }

        public virtual DateTime? xcwdmr
        {
            get
            {
                // Each read of the timestamp notifies the handlers before the value is returned.
                yntfca(new object[] { Name, bpespg.pyapmn(bpeuss.vskuhw("", 63261), bpeusp.vskuhm(734)) });
                return timestamp;
            }

            set { timestamp = value; }
        }


        /// <summary>
        /// The handlers added to this instance.
        /// </summary>
        readonly List<bpesav> handlers = new List<bpesav>();

        protected bpesdh()
        {
        }

        public virtual bpesdg yntfcb(bpesar context, Type type, object value)
        {
            bpesam fileSystem;
            string path = string.Empty;


            // With no timestamp set, nothing is looked up and the result is always lzjpxa.
            if (timestamp.HasValue)
            {
                fileSystem = (bpesam)context.ykuaed(typeof(bpesam));

                // If the context has no bpesam service, path stays empty and the file path is just
                // Name plus the extension.
                if (fileSystem != null)
                {
                    path = fileSystem.tcfynw;
                }

                // No separator is inserted: path "dir/", Name "a" and extension ".x" give
                // "dir/a.x"; a null extension adds nothing.
                string filepath = path + Name + xcwdmq;

                // An IOException here is swallowed and the method falls through to lzjpxa; other
                // exceptions propagate.
                try
                {
                    bpesgm info = new bpesgm(filepath);

                    if (context.xcsrmu != null && context.xcsrmu.fanxaq)
                    {
                        bpesam current = (bpesam)context.ykuaed(typeof(bpesam));

                        if (current != null && current.tcfynu)
                            return bpesdg.fmrotb;
                    }

                    // Only a timestamp strictly earlier than ldgrli gives fmrotb; an equal or
                    // later one falls through to lzjpxa.
                    if (timestamp.Value < info.ldgrli)
                    {
                        return bpesdg.fmrotb;
                    }
                }
                catch (System.IO.IOException)
                {
                }
            }

            return bpesdg.lzjpxa;
        }

        /// <summary>
        /// Adds the specified handler.
        /// </summary>
        /// <param name="handler">The handler to add.</param>
        public virtual void yntfby(bpesav handler)
        {
            // Duplicates are not checked, so a handler added twice is notified twice.
            if ((handler == null))
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 60918), bpeusp.vskuhm(735)));

            handlers.Add(handler);
        }

        /// <summary>
        /// Removes the specified handler.
        /// </summary>
        /// <param name="handler">The handler to remove.</param>
        public virtual void yntfbz(bpesav handler)
        {
            if ((handler == null))
                throw new ArgumentNullException(bpespg.pyapmn(bpeuss.vskuhw("", 58615), bpeusp.vskuhm(736)));

            // List.Remove drops only the first matching entry and does nothing if the handler is
            // absent.
            handlers.Remove(handler);
        }

        /// <summary>
        /// Notifies every registered handler.
        /// </summary>
        /// <param name="args">The arguments passed to the handlers.</param>
        public virtual void yntfca(params object[] args)
        {
            // Handlers run in the order they were added; changing the list from inside a handler
            // makes the enumerator throw.
            foreach (bpesav e in handlers)
                e.qcyufc(this, args);
        }
    }
}
