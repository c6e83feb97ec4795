/*
 * Represents a named node whose name is kept both as given and lowercased and trimmed, with
 * equality and hashing based on the normalized Name. Attribute and role checks lowercase the
 * requested name and add a fixed prefix before querying the keyed collection itkxsr. Roles splits
 * each matched attribute's dvpiyp value on whitespace. Children and GetChildren enumerate itkxss,
 * and Ancestors walks the Parent chain upward.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.XPath;

// ReSharper disable once CheckNamespace
namespace IronOcr.Extensions
{
    [DebuggerDisplay("Name: {OriginalName}")]
    internal partial class iodfrg : IXPathNavigable
    {
        public bool Equals(iodfrg other)
        {
            // Null gives false and the same instance gives true, so the name comparison never runs
            // against a null other.
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return string.Equals(Name, other.Name, (StringComparison) iodiil.agynah(4));
        }

        public override bool Equals(object obj)
        {
            return obj is iodfrg node && Equals(node);
        }

        public override int GetHashCode()
        {
            // Hashes the normalized Name, which the constructor has already lowercased and
            // trimmed.
            return Name.GetHashCode();
        }

        public bool HasRole(string name)
        {
            // A null separator splits on whitespace, so a name such as "a b" checks each word in
            // turn and returns true on the first one whose prefixed, lowercased key exists.
            var ss = name.Split(null);
            for (var i = 0; i < ss.Length; i++)
            {
                var s = ss[i];
                if (itkxsr.ContainsKey(iodiio.agynar("", 62959) + s.ToLower()))
                {
                    return true;
                }
            }

            return false;
        }

        public bool HasAttribute(string name)
        {
            // Keys are a prefix plus the lowercased name, so callers may pass any casing.
            return itkxsr.ContainsKey(Org.BouncyCastle.Utilities.IO.Pem.PemGenerationException.ynrpxk(201) + name.ToLower());
        }

        public override string ToString()
        {
            return Name;
        }

        public IEnumerable<iodfqw> Attributes
        {
            get
            {
                // Filters entries by key prefix and yields their values; the query is deferred, so
                // it reflects itkxsr at enumeration time.
                return from x in itkxsr
                    where x.Key.StartsWith(iodiio.agynar("", 62615), (StringComparison) iodiil.agynah(4))
                    select x.Value;
            }
        }

        public iodfqw GetAttribute(string name)
        {
            // Reads the indexer without checking presence first; pair it with HasAttribute when
            // the attribute may be absent.
            return itkxsr[Org.BouncyCastle.Utilities.IO.Pem.PemGenerationException.ynrpxk(265) + name.ToLower()];
        }

        public iodfrg(string name)
        {
            // Rejects null before normalization, since ToLower would fail on it.
            if (name == null)
            {
                throw new ArgumentNullException(iodiio.agynar("", 59343));
            }

            OriginalName = name;
            // OriginalName keeps the caller's spelling for display, while Name is the normalized
            // form used for equality and lookups.
            Name = name.ToLower()
                .Trim();
            itkxss.Add(this);
        }

        public IEnumerable<string> Roles
        {
            get
            {
                foreach (var att in itkxsr.xjldlt(iodiio.agynar("", 61164)))
                {
                    // One attribute value may hold several whitespace-separated roles, and each
                    // piece is yielded separately.
                    var ss = att.dvpiyp.Split(null);
                    for (var i = 0; i < ss.Length; i++)
                    {
                        var x = ss[i];
                        yield return x;
                    }
                }
            }
        }

        public iodfrg GetChild(string name)
        {
            // Only the lookup name is lowercased here, because child names were already normalized
            // by their constructors.
            var nn = name.ToLower();
            foreach (var child in Children)
            {
                if (child.Name == nn)
                {
                    return child;
                }
            }

            return null;
        }

        public IEnumerable<iodfrg> GetChildren(string name)
        {
            foreach (var child in itkxss)
            {
                if (child.Name == name)
                {
                    yield return child;
                }
            }
        }

        public string Name { get; }
        public string OriginalName { get; }
        public iodfrg Parent { get; set; }

        public IEnumerable<iodfrg> Ancestors
        {
            get
            {
                // Starts from Parent, so the node itself is excluded; yields the nearest ancestor
                // first and stops at the first null Parent.
                var crnt = Parent;
                while (crnt != null)
                {
                    yield return crnt;
                    crnt = crnt.Parent;
                }
            }
        }

        public IEnumerable<iodfrg> Children
        {
            get
            {
                // Yields through an iterator, so callers get an enumeration rather than the
                // underlying collection.
                foreach (var child in itkxss)
                {
                    yield return child;
                }
            }
        }
    }
}
