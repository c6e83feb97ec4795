/*
 * Stores one iodgfd object and three separate string tags under string keys in four independent
 * Hashtables and hands those tables back to callers. Each setter assigns through the indexer, so a
 * repeated key replaces the earlier value, and a null key makes Hashtable throw.
 */
using System.Collections;
using Org.BouncyCastle.Utilities.Date;

namespace IronOcr.Extensions
{
    internal sealed class iodgjc
    {
        private readonly Hashtable objectsByKey;
        private readonly Hashtable firstTagsByKey;
        private readonly Hashtable secondTagsByKey;
        private readonly Hashtable thirdTagsByKey;

        public iodgjc()
        {
            firstTagsByKey = new Hashtable();
            thirdTagsByKey = new Hashtable();
            objectsByKey = new Hashtable();
            secondTagsByKey = new Hashtable();
        }

        public void dqoxlv(
            string key,
            iodgfd obj)
        {
            objectsByKey[key] = obj;
        }

        public void dqoxlw(
            string key,
            string tag)
        {
            firstTagsByKey[key] = tag;
        }

        public void dqoxlx(
            string key,
            string tag)
        {
            secondTagsByKey[key] = tag;
        }

        public void dqoxly(
            string key,
            string tag)
        {
            thirdTagsByKey[key] = tag;
        }

        /// <summary>
        /// Returns the live table rather than a copy, so caller changes and later setter calls are
        /// visible to both sides.
        /// </summary>
        public Hashtable dqoxlz()
        {
            return objectsByKey;
        }

        public Hashtable dqoxma()
        {
            return firstTagsByKey;
        }

        public Hashtable dqoxmb()
        {
            return secondTagsByKey;
        }

        public Hashtable dqoxmc()
        {
            return thirdTagsByKey;
        }
    }
}
