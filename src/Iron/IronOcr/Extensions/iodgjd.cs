/*
 * Records string identifiers under caller-chosen keys as objects and fields are created against
 * the iodgkv writer, and looks them up later. itptfn wraps an object in iodgiu and keeps its
 * pdxngj() value. The itptfo, itptfp and itptfq variants build an iodgiw for a field name,
 * optionally configure it, call xhomjx on it and keep the id returned by writer.ritapt().rbpwap.
 * Program locks are stored as given. When a key is absent, the lookups fall back to a fixed
 * string, or to null for locks.
 */
using System;
using System.Collections;

using Org.BouncyCastle.Utilities;

namespace IronOcr.Extensions
{
    internal sealed class iodgjd
    {
        private iodgfi cacheStore;

        private readonly Hashtable objectIds;
        private readonly Hashtable fieldIds;
        private readonly Hashtable programLocks;
        private readonly Hashtable extraValues;

        private readonly iodgkv writer;

        public iodgjd(
            iodgkv df,
            iodgfi cache)
        {
            this.writer = df;
            this.fieldIds = new Hashtable();
            this.programLocks = new Hashtable();
            this.cacheStore = cache;
            this.extraValues = new Hashtable();
            this.objectIds = new Hashtable();
        }

        public void itptfn(
            string key,
            iodgfd obj)
        {
            iodgiu dir = new iodgiu(writer, obj);

            objectIds[key] = dir.pdxngj().ToString();
        }

        public bool itptfo(
            string key,
            string fieldName)
        {
            // Here the id is taken from rbpwap before xhomjx runs on the field; itptfp and itptfq
            // call xhomjx first.
            iodgiw df = new iodgiw(fieldName);

            fieldIds[key] = writer.ritapt().rbpwap(df).ToString();

            df.xhomjx(writer);

            // Every bool method here returns the same constant comparison, so the result never
            // depends on the input.
            return iodiil.agynah(0) != 0;
        }

        public bool itptfp(
            string key,
            string fieldName,
            int modFieldSize)
        {
            iodgiw df = new iodgiw(fieldName);

            // The size is applied only when it reaches the agynah(1) threshold; smaller values
            // mean sjqjxp is not called.
            if (modFieldSize >= iodiil.agynah(1))
            {
                df.sjqjxp(modFieldSize);
            }

            df.xhomjx(writer);

            fieldIds[key] = writer.ritapt().rbpwap(df).ToString();

            return iodiil.agynah(0) != 0;
        }

        public bool itptfq(
            string key,
            string fieldName,
            string fieldTag,
            int modFieldSize)
        {
            iodgiw df = new iodgiw(fieldName);

            if (modFieldSize >= iodiil.agynah(1))
            {
                df.sjqjxp(modFieldSize);
            }

            // A null or empty tag means ywiecx is not called.
            if (!String.IsNullOrEmpty(fieldTag))
            {
                df.ywiecx(fieldTag);
            }

            df.xhomjx(writer);

            fieldIds[key] = writer.ritapt().rbpwap(df).ToString();

            return iodiil.agynah(0) != 0;
        }

        public void itptfr(
            string key,
            string progLock)
        {
            // A repeated key replaces the earlier lock.
            programLocks[key] = progLock;
        }

        public bool itptfs(
            string key,
            iodggi df)
        {
            // Wraps the given object together with the writer and passes it to xhomjx; no
            // identifier is recorded.
            iodgkd idf = new iodgkd(writer, df);
            idf.xhomjx(writer);

            return iodiil.agynah(0) != 0;
        }

        public string itptft(string key)
        {
            if (objectIds.ContainsKey(key))
            {
                return (string)objectIds[key];
            }
            return iodiio.agynar("", 61410);
        }

        public string itptfu(string key)
        {
            if (fieldIds.ContainsKey(key))
            {
                return (string)fieldIds[key];
            }
            return iodiio.agynar("", 63239);
        }

        /// <summary>
        /// Unlike the other lookups, a missing key yields null, so callers must check for it.
        /// </summary>
        public string itptfv(string key)
        {
            if (programLocks.ContainsKey(key))
            {
                return (string)programLocks[key];

            }
            return null;
        }

        public string itptfw(string key)
        {
            if (extraValues.ContainsKey(key))
            {
                return (string)extraValues[key];
            }
            return iodiio.agynar("", 62231);
        }
    }
}
