/*
 * Attribute whose Name becomes ConfigurationName, the piece used in file names and suffix
 * matching, in place of the class name.
 */
using System;

namespace Iron.Ocr.Extensions
{
    // This class specifies the configuration name.
    [AttributeUsage(AttributeTargets.Class)]
    internal class ConfigurationNameAttribute : Attribute
    {
        private readonly string name;

        public ConfigurationNameAttribute(string name)
        {
            this.name = name;
        }

        public string Name => name;
    }
}
