/*
 * Loads assemblies the runtime cannot find from a store embedded as a manifest resource. wmxmbu
 * registers OnAssemblyResolve once. On each request, the store's index is read into Entries on
 * first use, the name is matched exactly or by simple name, and the blob at the entry's offset is
 * read, passed through vnbcht.wmxmet and loaded with Assembly.Load. SyncRoot serializes
 * registration and every resolve, and each loaded assembly is cached on its entry so repeat
 * requests get the same instance.
 */
using System.Collections;
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Iron.Ocr.Extensions
{
    internal class vnbchk
    {
        private delegate string NameDecoder(int key);
        /// <summary>
        /// Offset is where the entry's length-prefixed blob starts in the store. LoadedAssembly
        /// stays null until the first successful load.
        /// </summary>
        private class AssemblyEntry
        {
            public long Offset;
            public object LoadedAssembly;

            public AssemblyEntry(long offset)
            {
                Offset = offset;
            }
        }

        private static object SyncRoot = new object();
        private static int Installed = 0;
        private static Hashtable Entries;
        private static NameDecoder ResourceNameDecoder = wmxmbv;
        
        /// <summary>
        /// The outer check skips the lock once the handler is installed. The inner check, made
        /// under the lock, stops two threads from both adding the handler, which would make it run
        /// twice per request.
        /// </summary>
        public static void wmxmbu()
        {
            if (Installed == 0)
            {
                try
                {
                    Monitor.Enter(SyncRoot);
                    if (Installed == 0)
                    {
                        AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
                        Installed = 1;
                    }
                }
                finally
                {
                    Monitor.Exit(SyncRoot);
                }
            }
        }

        public static string wmxmbv(int key)
        {
            // Each character is XORed with both 136 and key; ResolveAssembly passes 91 as the key.
            char[] chars = "¥µ½\u008B\u0098".ToCharArray();
            var index = chars.Length;
            while (--index >= 0) chars[index] = (char)(chars[index] ^ 136 ^ key);
            
            return new string(chars);
        }
        
        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            return ResolveAssembly(args.Name);
        }

        private static Assembly ResolveAssembly(string name)
        {
            Monitor.Enter(SyncRoot);
            try
            {
                Stream store = typeof(vnbchk).Assembly.GetManifestResourceStream(ResourceNameDecoder(91));
                // With no resource, control falls through to return null.
                if (store != null)
                {
                    if (Entries == null)
                    {
                        ReadIndex(store);
                    }
                    if (TryFindEntry(name, out AssemblyEntry entry))
                    {
                        if (entry.LoadedAssembly == null)
                        {
                            store.Seek(entry.Offset, SeekOrigin.Begin);
                            byte[] data;
                            {
                                BinaryReader reader = new BinaryReader(store);
                                // The length is XORed with a key, and the bytes read are then
                                // transformed by vnbcht.wmxmet before loading.
                                int length = reader.ReadInt32() ^ 889438743;
                                data = new byte[length];
                                reader.Read(data, 0, data.Length);
                            }
                            data = vnbcht.wmxmet(new MemoryStream(data)).ToArray();
                            entry.LoadedAssembly = Assembly.Load(data);
                        }
                        return (Assembly)entry.LoadedAssembly;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(SyncRoot);
            }
            // This is reached when there is no store, no matching entry, or an exception swallowed
            // by the empty catch. Returning null lets the runtime report the assembly as not
            // found.
            return null;
        }

        private static bool TryFindEntry(string name, out AssemblyEntry entry)
        {
            entry = null;
            if (Entries.ContainsKey(name))
            {
                entry = (AssemblyEntry)Entries[name];
                return true;
            }
            string[] requestedParts = new AssemblyName(name).FullName.Split(new[] { ',' });
            foreach (string key in Entries.Keys)
            {
                if (string.Equals(key.Split(new[] { ',' })[0], requestedParts[0], StringComparison.OrdinalIgnoreCase))
                {
                    entry = (AssemblyEntry)Entries[key];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The store starts with an Int64 index offset XORed with a key. The index holds an Int32
        /// count, then for each entry a length-prefixed name with every character XORed with 4064,
        /// followed by an Int64 blob offset. A duplicate name overwrites the earlier entry.
        /// </summary>
        private static void ReadIndex(Stream store)
        {
            BinaryReader reader = new BinaryReader(store);
            long indexOffset = reader.ReadInt64() ^ 2091767937;
            store.Seek(indexOffset, SeekOrigin.Begin);

            int count = reader.ReadInt32();
            Entries = new Hashtable();
            
            for (int entryIndex = 0; entryIndex < count; entryIndex++)
            {
                long offset;
                char[] nameChars;
                {
                    string encodedName = reader.ReadString();
                    nameChars = new char[encodedName.Length];
                    for (int charIndex = 0; charIndex < nameChars.Length; ++charIndex)
                    {
                        nameChars[charIndex] = (char)(encodedName[charIndex] ^ 4064);
                    }
                }
                offset = reader.ReadInt64();
                Entries[new string(nameChars)] = new AssemblyEntry(offset);
            }
        }
    }
}
