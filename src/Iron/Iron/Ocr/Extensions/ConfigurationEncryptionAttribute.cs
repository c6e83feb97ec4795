using System;

namespace Iron.Ocr.Extensions
{
    // This class specifies whether the configuration file is stored encrypted. By default, it is stored as plain text.
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class ConfigurationEncryptionAttribute : Attribute
    {
        /// <summary>
        /// When the attribute is absent, IsEncrypted falls back to a fixed default; this flag
        /// applies to the whole class, not to single files.
        /// </summary>
        private readonly bool isEncrypted;

        public ConfigurationEncryptionAttribute(bool isEncrypted)
        {
            this.isEncrypted = isEncrypted;
        }

        public bool IsEncrypted => isEncrypted;
    }
}
