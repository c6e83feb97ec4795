/*
 * Resolves items by name through an optional inner tlpyuk and falls back to the tlpyws base
 * lookups. It passes itself to sipees on each tlpyyw, tlpyyx or tlpywr it returns. As a tlpyuf it
 * receives tnslyk calls and forwards them to a tlpywa taken from tlpyus.rgywif, adding its own
 * name as the last argument. knodci suspends that forwarding and knodch resumes it.
 */
using System.Collections.Generic;

namespace IronOcr.Assets.Extensions
{
    internal sealed class tlpywp : tlpyws, tlpyuf
    {
        private tlpyuk innerSource;
        private string sourceName;
        /// <summary>
        /// Starts false, so notifications are forwarded from construction until knodci is called.
        /// </summary>
        private bool notificationsSuspended;

        public string xjishh
        {
            get
            {
                return sourceName;
            }
        }

        public tlpywp(tlpyuk inner, string name)
        {
            innerSource = inner;
            sourceName = name;
        }

        public override tlpyyw wyglbr(string name)
        {
            tlpyuk inner = innerSource;
            // The inner result wins, and the base lookup runs only when there is no inner source
            // or the inner source returns null.
            tlpyyw result = inner != null ? inner.wyglbr(name) : null;
            if (result == null)
            {
                result = base.wyglbr(name);
            }
            result.sipees(this);
            return result;
        }

        public override tlpyyx wyglbs(string name)
        {
            tlpyuk inner = innerSource;
            tlpyyx result = inner != null ? inner.wyglbs(name) : null;
            if (result == null)
            {
                result = base.wyglbs(name);
            }
            result.sipees(this);
            return result;
        }

        public override tlpywr vabohg(string name)
        {
            tlpyuk inner = innerSource;
            tlpywr result = inner != null ? inner.vabohg(name) : null;
            if (result == null)
            {
                result = base.vabohg(name);
            }
            // Here a name that neither lookup finds yields null, and nothing is registered.
            if (result != null)
            {
                result.sipees(this);
            }
            return result;
        }

        public override tlpyum lwiufp(string name)
        {
            tlpyuk inner = innerSource;
            tlpyum result = inner != null ? inner.lwiufp(name) : null;
            // Unlike the other lookups, lwiufp does not register this object with the result.
            if (result != null)
            {
                return result;
            }
            return base.lwiufp(name);
        }

        public void knodch()
        {
            notificationsSuspended = false;
        }

        public void knodci()
        {
            notificationsSuspended = true;
        }

        public void tnslyk(tlpyug sender, params object[] args)
        {
            if (notificationsSuspended)
            {
                return;
            }
            // The tlpywa is resolved on every call, so when none is available the notification is
            // dropped silently.
            tlpywa listener = (tlpywa)tlpyus.rgywif.vgnsyo(typeof(tlpywa));
            if (listener == null)
            {
                return;
            }
            // Copying into a new list leaves the caller's array untouched, so for args {a, b} the
            // listener receives {a, b, xjishh}.
            List<object> list = new List<object>(args);
            list.Add(xjishh);
            listener.tnslyk(sender, list.ToArray());
        }
    }
}
