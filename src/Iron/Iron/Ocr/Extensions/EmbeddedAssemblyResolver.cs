/*
 * Loads assemblies stored inside a manifest resource when the runtime cannot find them itself.
 * Register hooks AppDomain.AssemblyResolve once. Each request then opens the resource, builds a
 * name-to-offset index on the first call, matches the requested name against it, loads the stored
 * bytes and caches the loaded assembly on its entry. All of this runs under syncRoot, and any
 * failure yields null so the runtime continues with its normal handling.
 */
using System;
using System.Reflection;
using System.IO;
using System.Collections;
namespace Iron.Ocr.Extensions
{
    internal class EmbeddedAssemblyResolver
    {
        private static object syncRoot;
        private static int registered;
        private static Hashtable entries;
        private static NameDecoder nameDecoder;

        static EmbeddedAssemblyResolver()
        {
            syncRoot = new object();
            nameDecoder = new NameDecoder(DecodeName);
        }

        /// <summary>
        /// Double-checked under syncRoot, so the handler is attached at most once even when several
        /// threads call Register together.
        /// </summary>
        public static void Register()
        {
            if (registered == 0)
            {
                lock (syncRoot)
                {
                    if (registered == 0)
                    {
                        AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
                        registered = 1;
                    }
                }
            }
        }

        public static string DecodeName(int key)
        {
            // Builds the resource name by XORing each char of a fixed string with 90 and the given
            // key; Resolve always passes 136.
            char[] chars = "\u0090«°µ".ToCharArray();
            int i = chars.Length;
            while (--i >= 0)
                chars[i] = (char)(chars[i] ^ 90 ^ key);
            return new string(chars);
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args) => Resolve(args.Name);

        private static Assembly Resolve(string name)
        {
            lock (syncRoot)
            {
                try
                {
                    Stream stream = typeof(EmbeddedAssemblyResolver).Assembly.GetManifestResourceStream(nameDecoder(136));
                    if (stream != null)
                    {
                        if (entries == null)
                            ReadIndex(stream);
                        Entry entry;
                        if (TryFindEntry(name, out entry))
                        {
                            if (entry.Loaded == null)
                            {
                                stream.Seek(entry.Offset, SeekOrigin.Begin);
                                BinaryReader reader = new BinaryReader(stream);
                                // Each blob is an Int32 length XORed with a fixed mask, followed
                                // by that many bytes, which pass through lnabea.icigph before
                                // Assembly.Load.
                                byte[] data = new byte[reader.ReadInt32() ^ 1774387224];
                                reader.Read(data, 0, data.Length);
                                data = lnabea.icigph(new MemoryStream(data)).ToArray();
                                entry.Loaded = Assembly.Load(data);
                            }
                            return (Assembly)entry.Loaded;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        private static bool TryFindEntry(string name, out Entry entry)
        {
            entry = null;
            if (entries.ContainsKey(name))
            {
                entry = (Entry)entries[name];
                return true;
            }
            // Without an exact key match, the simple name (text before the first comma) is
            // compared case-insensitively. So a request for version 2.0 of a library can return a
            // stored 1.0, and with several matches the first key in Hashtable enumeration order
            // wins.
            string[] parts = new AssemblyName(name).FullName.Split(new char[] { ',' });
            foreach (string key in entries.Keys)
            {
                if (string.Equals(key.Split(new char[] { ',' })[0], parts[0], StringComparison.OrdinalIgnoreCase))
                {
                    entry = (Entry)entries[key];
                    return true;
                }
            }
            return false;
        }

        private static void ReadIndex(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // The resource starts with an Int64 index offset XORed with a mask. Each index entry
            // is a name whose chars are XORed with 3619, followed by the Int64 offset of its blob.
            long indexOffset = reader.ReadInt64() ^ 1399516321L;
            stream.Seek(indexOffset, SeekOrigin.Begin);
            int count = reader.ReadInt32();
            entries = new Hashtable();
            for (int i = 0; i < count; i++)
            {
                string encoded = reader.ReadString();
                char[] chars = new char[encoded.Length];
                for (int j = 0; j < chars.Length; j++)
                    chars[j] = (char)(encoded[j] ^ 3619);
                long offset = reader.ReadInt64();
                entries[new string(chars)] = new Entry(offset);
            }
        }

        private class Entry
        {
            public long Offset;
            public object Loaded;
            public Entry(long offset) => Offset = offset;
        }

        private delegate string NameDecoder(int key);
    }
}
