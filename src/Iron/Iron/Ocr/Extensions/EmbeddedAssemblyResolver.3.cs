/*
 * Loads assemblies that are packed inside one manifest resource of this assembly when the runtime
 * cannot find them. Register attaches a handler to the current domain's AssemblyResolve event one
 * time. Each resolve request then takes syncRoot and opens the resource. On first use it builds
 * the name-to-offset index, then matches the requested name exactly or by simple name, and loads
 * and caches the bytes at that offset. Any failure yields null, so the runtime carries on with its
 * own failure handling.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections;

namespace Iron.Ocr.Extensions
{
  internal class EmbeddedAssemblyResolver
  {
    /// <summary>
    /// Guards the one-time registration and all index and cache access in Resolve.
    /// </summary>
    private static object syncRoot = new object();

    /// <summary>
    /// 0 until the handler is attached, then 1. It is read outside the lock as a fast path and
    /// checked again inside it, so the handler is attached at most once.
    /// </summary>
    private static int registered;

    /// <summary>
    /// Maps decoded assembly names to AssemblyEntry. It is null until the first ReadIndex and is
    /// then reused by every later request.
    /// </summary>
    private static Hashtable entries;

    private static EmbeddedAssemblyResolver.NameDecoder resourceNameDecoder = new EmbeddedAssemblyResolver.NameDecoder(EmbeddedAssemblyResolver.DecodeResourceName);

    public static void Register()
    {
      if (EmbeddedAssemblyResolver.registered == 0)
      {
        lock (EmbeddedAssemblyResolver.syncRoot)
        {
          if (EmbeddedAssemblyResolver.registered == 0)
          {
            AppDomain.CurrentDomain.AssemblyResolve += EmbeddedAssemblyResolver.OnAssemblyResolve;
            EmbeddedAssemblyResolver.registered = 1;
          }
        }
      }
    }

    /// <summary>
    /// XORs each character of a fixed string with 114 and with key, walking from the last index
    /// down. Resolve passes 106 to get the resource name.
    /// </summary>
    public static string DecodeResourceName(int key)
    {
      char[] array = "{BZ[}".ToCharArray();
      int num = array.Length;
      while ((num = num - 1) >= 0)
      {
        array[num] = (char)(array[num] ^ 114 ^ key);
      }
      return new string(array);
    }

    private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
    {
      return EmbeddedAssemblyResolver.Resolve(args.Name);
    }

    private static Assembly Resolve(string assemblyName)
    {
      lock (EmbeddedAssemblyResolver.syncRoot)
      {
        try
        {
          // A new resource stream is requested on every call; if the resource is absent, the
          // method falls through to null.
          Stream stream = typeof(EmbeddedAssemblyResolver).Assembly.GetManifestResourceStream(EmbeddedAssemblyResolver.resourceNameDecoder(106));
          if (stream != null)
          {
            // The index is read only once; later calls seek straight to entry offsets.
            if (EmbeddedAssemblyResolver.entries == null)
            {
              EmbeddedAssemblyResolver.ReadIndex(stream);
            }
            EmbeddedAssemblyResolver.AssemblyEntry entry;
            if (EmbeddedAssemblyResolver.TryFindEntry(assemblyName, out entry))
            {
              // The loaded assembly is cached on the entry, so a repeat request for the same name
              // returns the same instance without rereading.
              if (entry.Assembly == null)
              {
                stream.Seek(entry.Offset, SeekOrigin.Begin);
                BinaryReader reader = new BinaryReader(stream);
                // Each blob starts with its length XOR 806539207. The raw bytes pass through
                // wflthg.tjvwem before Assembly.Load.
                byte[] array = new byte[reader.ReadInt32() ^ 806539207];
                reader.Read(array, 0, array.Length);
                array = wflthg.tjvwem(new MemoryStream(array)).ToArray();
                entry.Assembly = Assembly.Load(array);
              }
              return (Assembly)entry.Assembly;
            }
          }
        }
        catch (Exception)
        {
        }
      }
      // Reached when the resource is missing, no entry matches, or any step threw, including a
      // malformed name or a bad read.
      return null;
    }

    /// <summary>
    /// Tries an exact key first. Otherwise it compares only the text before the first comma, the
    /// simple name, case-insensitively, so a request for another version of the same name takes the
    /// first such key in Hashtable order.
    /// </summary>
    private static bool TryFindEntry(string assemblyName, out EmbeddedAssemblyResolver.AssemblyEntry entry)
    {
      entry = null;
      if (EmbeddedAssemblyResolver.entries.ContainsKey(assemblyName))
      {
        entry = (EmbeddedAssemblyResolver.AssemblyEntry)EmbeddedAssemblyResolver.entries[assemblyName];
        return true;
      }
      string[] array = new AssemblyName(assemblyName).FullName.Split(new char[]
      {
        ','
      });
      IEnumerator enumerator = EmbeddedAssemblyResolver.entries.Keys.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          string text = (string)enumerator.Current;
          if (string.Equals(text.Split(new char[]
          {
            ','
          })[0], array[0], StringComparison.OrdinalIgnoreCase))
          {
            entry = (EmbeddedAssemblyResolver.AssemblyEntry)EmbeddedAssemblyResolver.entries[text];
            return true;
          }
        }
      }
      finally
      {
        IDisposable disposable = enumerator as IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      return false;
    }

    /// <summary>
    /// Layout: an Int64 index position XOR 1841650819, then at that position an Int32 count
    /// followed by count pairs of an encoded name and an Int64 blob offset. Each name character XOR
    /// 3659 gives the key, and a repeated name overwrites the earlier entry.
    /// </summary>
    private static void ReadIndex(Stream source)
    {
      BinaryReader binaryReader = new BinaryReader(source);
      long indexOffset = binaryReader.ReadInt64() ^ 1841650819L;
      source.Seek(indexOffset, SeekOrigin.Begin);
      int count = binaryReader.ReadInt32();
      EmbeddedAssemblyResolver.entries = new Hashtable();
      for (int index = 0; index < count; index++)
      {
        string text = binaryReader.ReadString();
        char[] array = new char[text.Length];
        for (int i = 0; i < array.Length; i++)
        {
          array[i] = (char)(text[i] ^ 3659);
        }
        long offset = binaryReader.ReadInt64();
        EmbeddedAssemblyResolver.entries[new string(array)] = new EmbeddedAssemblyResolver.AssemblyEntry(offset);
      }
    }

    /// <summary>
    /// Offset locates a length-prefixed blob in the resource stream; Assembly stays null until the
    /// first load.
    /// </summary>
    private class AssemblyEntry
    {
      public AssemblyEntry(long offset)
      {
        this.Offset = offset;
      }

      public long Offset;

      public object Assembly;
    }

    private delegate string NameDecoder(int key);
  }
}
