/*
 * Finds the EnumAttributeExtention on an OcrLanguage member by name through reflection, returning
 * null when the value has no named member or no such attribute.
 */
using IronOcr;
using System.Linq;
#pragma warning disable
namespace Iron.Ocr.Extensions
{
    internal static class EnumExtensions
    {
        internal static EnumAttributeExtention GetOCRLanguageAttributes(this OcrLanguage enumVal)
        {
            var memInfo = typeof(OcrLanguage).GetMember(enumVal.ToString());
            var attributes = memInfo.FirstOrDefault()?.GetCustomAttributes(typeof(EnumAttributeExtention), false);
            return (EnumAttributeExtention)attributes?.FirstOrDefault();
        }

    }
}
