/*
 * Reads the LanguageInfoAttribute on an OcrLanguage value's enum field by reflection and returns
 * null when there is none.
 */
using System.Linq;
using System.Reflection;
using IronOcr;

namespace Iron.Ocr.Extensions
{
    internal static class OcrLanguageExtensions
    {
        internal static LanguageInfoAttribute GetLanguageInfo(this OcrLanguage language)
        {
            // ToString gives the member name only for a named value; any other value matches no
            // member, and null is returned.
            var member = typeof(OcrLanguage).GetMember(language.ToString()).FirstOrDefault();

            if (member != null)
            {
                var attribute = (LanguageInfoAttribute)member
                    .GetCustomAttributes(typeof(LanguageInfoAttribute), tetjmj.ahrtge(0) != 0)
                    .FirstOrDefault();

                return attribute;
            }

            return null;
        }
    }
}
