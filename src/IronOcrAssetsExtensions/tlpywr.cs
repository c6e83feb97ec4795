/*
 * Base for named items that hold an optional timestamp, an optional suffix and a list of tlpyuf
 * listeners. sipeeu sends its arguments to every registered listener through tnslyk, with the item
 * as sender. Reading llceol broadcasts this way before it returns the timestamp. wdcwsi builds a
 * tlpyzw from the settings prefix, Name and suffix, then compares the entry's ybjxfd with the
 * timestamp to report tlpywq.Outdated or UpToDate.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace IronOcr.Assets.Extensions
{
    internal abstract class tlpywr : tlpyug
    {
        private string suffix;
        private DateTime? timestamp;
        /// <summary>
        /// The list starts empty, so registration and broadcast never meet a null list; List.Add
        /// keeps duplicates and Remove drops only the first match.
        /// </summary>
        private List<tlpyuf> listeners = new List<tlpyuf>();

        public abstract string Name { get; }

        public virtual IEnumerable<tlpyuf> llceoj
        {
            get
            {
                return listeners;
            }
        }

        public virtual string llceok
        {
            get
            {
                return suffix;
            }
            set
            {
                suffix = value;
            }
        }

        public virtual DateTime? llceol
        {
            get
            {
                sipeeu(new object[]
                {
                    Name,
                    tlpziq.toyflg(tlqbmy.cxgscu("", 62588), tlqbmv.cxgscu(705))
                });
                return timestamp;
            }
            set
            {
                timestamp = value;
            }
        }

        protected tlpywr()
        {
        }

        public virtual tlpywq wdcwsi(tlpyub context, Type type, object instance)
        {
            // Without a timestamp the context is never read and the result is UpToDate.
            if (!timestamp.HasValue)
            {
                return tlpywq.UpToDate;
            }
            tlpytw settings = (tlpytw)context.vgnsyo(typeof(tlpytw));
            string prefix = settings != null ? settings.wmltgw : string.Empty;
            // A missing tlpytw or a null suffix adds nothing to the path, while prefix "p/", Name
            // "N" and suffix ".x" give "p/N.x".
            string path = prefix + Name + llceok;
            try
            {
                tlpyzw entry = new tlpyzw(path);
                // The tlpytw flag is checked only when qacfou exists and its rmfbcw is true, and
                // when set it forces Outdated whatever the times.
                if (context.qacfou != null && context.qacfou.rmfbcw)
                {
                    tlpytw currentSettings = (tlpytw)context.vgnsyo(typeof(tlpytw));
                    if (currentSettings != null && currentSettings.wmltgu)
                    {
                        return tlpywq.Outdated;
                    }
                }
                // Only a strictly earlier timestamp counts as outdated, so equal times stay
                // UpToDate.
                if (timestamp.Value < entry.ybjxfd)
                {
                    return tlpywq.Outdated;
                }
            }
            catch (IOException)
            {
            }
            // Also reached when an IOException interrupted building or reading the entry.
            return tlpywq.UpToDate;
        }

        public virtual void sipees(tlpyuf listener)
        {
            if (listener == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 58307), tlqbmv.cxgscu(706)));
            }
            listeners.Add(listener);
        }

        public virtual void sipeet(tlpyuf listener)
        {
            if (listener == null)
            {
                throw new ArgumentNullException(tlpziq.toyflg(tlqbmy.cxgscu("", 57581), tlqbmv.cxgscu(707)));
            }
            listeners.Remove(listener);
        }

        public virtual void sipeeu(params object[] args)
        {
            // Listeners must not call sipees or sipeet during this loop, because changing a List
            // while it is being enumerated throws InvalidOperationException.
            using (List<tlpyuf>.Enumerator enumerator = listeners.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    tlpyuf listener = enumerator.Current;
                    listener.tnslyk(this, args);
                }
            }
        }
    }
}
