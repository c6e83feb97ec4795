/*
 * Keeps a table of iodgiy containers keyed by each one's wkvoao() value and writes them to a
 * stream. The first lookup through kjiyyx adds four default containers, skipping any key already
 * present. xrmycz writes two encoded strings, the inherited irxjpj bytes and an irxjpl.ritapz
 * call, then each stored container, then a closing string and a second ritapz call.
 */
using System.Collections;
using System.IO;

using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.Utilities.Date;

namespace IronOcr.Extensions
{
    internal sealed class iodgiz : iodgid, iodgib, iodgia, iodggd
    {
        /// <summary>
        /// Set by the first kjiyyx call, so the defaults are added at most once per instance.
        /// </summary>
        private bool initialized;
        private readonly Hashtable containers;

        public iodgiz(iodgkv owner)
            : base(owner)
        {
            containers = new Hashtable();
        }

        /// <summary>
        /// The flag is raised before the adds, so a later lookup does not retry them even if kjiyyy
        /// throws; an entry already stored under a default's key is kept.
        /// </summary>
        private void EnsureContainers()
        {
            initialized = true;

            if (!containers.ContainsKey(iodgiy.gbbegz.wkvoao()))
            {
                kjiyyy(iodgiy.gbbegz);
            }

            if (!containers.ContainsKey(iodgiy.gbbegw.wkvoao()))
            {
                kjiyyy(iodgiy.gbbegw);
            }

            if (!containers.ContainsKey(iodgiy.gbbegx.wkvoao()))
            {
                kjiyyy(iodgiy.gbbegx);
            }

            if (!containers.ContainsKey(iodgiy.gbbegy.wkvoao()))
            {
                kjiyyy(iodgiy.gbbegy);
            }
        }

        /// <summary>
        /// Returns the container stored under key, or null when none matches.
        /// </summary>
        public iodgiy kjiyyx(string key)
        {
            if (!initialized)
            {
                EnsureContainers();
            }

            if (containers.ContainsKey(key))
            {
                return (iodgiy)containers[key];
            }

            return null;
        }

        public override void xrmycy(
            Stream stream)
        {
        }

        public void xrmycz(
            Stream stream)
        {
            byte[] an = iodgfk.bdjutg(iodiio.agynar("", 59763));
            stream.Write(an, iodiil.agynah(1), an.Length);

            an = iodgfk.bdjutg(iodiio.agynar("", 63457));
            stream.Write(an, iodiil.agynah(1), an.Length);

            stream.Write(iodgid.irxjpj, iodiil.agynah(1), iodgid.irxjpj.Length);
            irxjpl.ritapz(stream);

            // Hashtable keeps no fixed order, so containers are written in an unspecified order;
            // only entries already in the table are written, because this method does not run
            // EnsureContainers.
            IEnumerator en = containers.Values.GetEnumerator();
            while (en.MoveNext())
            {
                ((iodgiy)en.Current).xrmycz(stream);
            }

            stream.Write(iodgfk.bdjutg(iodiio.agynar("", 59075)), iodiil.agynah(1), iodgfk.bdjutg(iodiio.agynar("", 59075)).Length);
            irxjpl.ritapz(stream);
        }
    }
}
