/*
 * Declares marker attributes that flag classes and properties for mapping, and three exception
 * types for general, read and write mapping failures. MappedMemberAttribute holds a member name
 * and, optionally, a format string or an iodfri mode. The other attributes and the exceptions hold
 * no data of their own.
 */
namespace IronOcr.Extensions {
    using System;

    /// <summary>
    /// Allowed once per class and not inherited, so every derived type needs its own marker.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    internal sealed class MappedObjectAttribute : Attribute {
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    internal sealed class MappedMemberAttribute : Attribute {
        /// <summary>
        /// The name is fixed at construction, while Format and Mode can also be set as named
        /// attribute arguments.
        /// </summary>
        private readonly string name;
        private string format;
        private iodfri mode;

        public MappedMemberAttribute(string name) {
            this.name = name;
            // Only this constructor computes a mode, from iodiil.agynah(1), and Format stays null.
            Mode = (iodfri) iodiil.agynah(1);
        }

        public MappedMemberAttribute(string name, iodfri mode) {
            this.name = name;
            Mode = mode;
        }

        public MappedMemberAttribute(string name, string format) {
            this.name = name;
            // Mode is not assigned here, so it keeps the default value of iodfri.
            Format = format;
        }

        public string Name {
            get {
                return name;
            }
        }

        public string Format {
            get {
                return format;
            }
            set {
                format = value;
            }
        }

        public iodfri Mode {
            get {
                return mode;
            }
            set {
                mode = value;
            }
        }
    }

    /// <summary>
    /// Property-only marker with no settings, allowed once per property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    internal sealed class IgnoredMemberAttribute : Attribute {
    }

    internal sealed class MappingException : Exception {
        public MappingException() {
        }

        public MappingException(string message) : base(message) {
        }

        public MappingException(string message, Exception innerException) : base(message, innerException) {
        }
    }

    internal sealed class MappingReadException : Exception {
        public MappingReadException() {
        }

        public MappingReadException(string message) : base(message) {
        }

        public MappingReadException(string message, Exception innerException) : base(message, innerException) {
        }
    }

    internal sealed class MappingWriteException : Exception {
        public MappingWriteException() {
        }

        public MappingWriteException(string message) : base(message) {
        }

        public MappingWriteException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
