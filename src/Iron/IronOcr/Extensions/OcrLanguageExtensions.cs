/*
 * Reads per-language metadata (display name, model file name, its SHA-256, deployed and bundled
 * flags) from a NameAndModelAttribute placed on OcrLanguage enum fields, which GetAttribute looks
 * up by reflection.
 */
using System;
using System.Linq;
using System.Reflection;

namespace IronOcr.Extensions
{
    // Class to handle getting MyAttributes defined for the enum constants
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    class NameAndModelAttribute : Attribute
    {
        public string LanguageModelName { get; }
        public string LanguageModelSha256 { get; }
        public bool IsDeployed { get; }
        public bool IsBundled { get; }
        public string Name { get; }

        // Constructor
        public NameAndModelAttribute(string name, string modelName, string modelSha256, bool isDeployed, bool isBundled)
        {
            Name = name;
            LanguageModelName = modelName;
            LanguageModelSha256 = modelSha256;
            IsDeployed = isDeployed;
            IsBundled = isBundled;
        }
    }

    static class OcrLanguageExtensions
    {
        /// <summary>
        /// Finds the enum field by the value's ToString name; a value with no named field yields an
        /// empty member list, so memInfo is null and the method returns null, as it also does when
        /// the field lacks the attribute.
        /// </summary>
        internal static NameAndModelAttribute GetAttribute(this OcrLanguage a)
        {
            var memInfo =
                typeof(OcrLanguage).GetMember(a.ToString()).FirstOrDefault();

            return memInfo?.GetCustomAttributes(typeof(NameAndModelAttribute), false).FirstOrDefault() as NameAndModelAttribute;
        }
    }
}
