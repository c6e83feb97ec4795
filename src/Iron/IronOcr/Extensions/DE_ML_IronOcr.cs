/*
 * Defines two mutable record types that carry string properties, one of them also carrying raw
 * bytes, and an abstract factory contract with a single Create method taking a name, a Type and a
 * state object. Each record has a copy constructor that throws on null and then copies every field
 * from the source, so a copy can be changed without touching the original.
 */
using System;


namespace IronOcr.Extensions
{
    /// <summary>
    /// Carries identifying strings for a resource, plus an optional byte array held as the Content
    /// property.
    /// </summary>
    internal sealed class ResourceRecord
    {
        public ResourceRecord()
        {
        }

        /// <summary>
        /// Builds an independent copy by reading each public property of the source; strings are
        /// shared, which is harmless because they are immutable, while the byte array is
        /// duplicated.
        /// </summary>
        public ResourceRecord(ResourceRecord other)
        {
            // The null check runs before any property is read, so a null argument raises
            // ArgumentNullException instead of NullReferenceException.
            if (other == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61501), iodiil.agynah(1407)));
            }
            this.id = other.Id;
            this.source = other.Source;
            this.url = other.Url;
            this.name = other.Name;
            this.value = other.Value;
            // A null Content is left null in the copy rather than becoming an empty array.
            if (other.Content != null)
            {
                // Clone gives the copy its own array, so writing content[0] = 5 on one record
                // leaves the other's bytes unchanged; assigning the reference would link the two.
                this.content = (byte[])other.Content.Clone();
            }
        }

        private string id;

        private string source;

        private string url;

        private string name;

        private string value;

        private byte[] content;

        public string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

        public string Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        public byte[] Content
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }
    }

    /// <summary>
    /// Subclasses decide how the name, the type and the state object turn into the returned iodcpg
    /// instance; this class holds no state of its own.
    /// </summary>
    internal abstract class ObjectFactory
    {
        public abstract iodcpg Create(string name, Type type, object state);

        /// <summary>
        /// The protected constructor means only derived factories can be instantiated.
        /// </summary>
        protected ObjectFactory()
        {
        }
    }

    internal sealed class DescriptorRecord
    {
        private string id;

        private string name;

        private string kind;

        private string version;

        private string url;

        private string description;

        public DescriptorRecord()
        {
        }

        /// <summary>
        /// Copies all six string fields; a plain field copy is enough here because the record holds
        /// no mutable members.
        /// </summary>
        public DescriptorRecord(DescriptorRecord other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(ioddbf.ucsqxp(iodiio.agynar("", 61975), iodiil.agynah(1408)));
            }
            this.id = other.Id;
            this.name = other.Name;
            this.kind = other.Kind;
            this.version = other.Version;
            this.url = other.Url;
            this.description = other.Description;
        }

        public string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public string Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }
    }
}
