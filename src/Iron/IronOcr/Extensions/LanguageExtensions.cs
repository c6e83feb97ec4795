using System.Linq;
using System.Reflection;

namespace IronOcr.Extensions
{
    static class LanguageExtensions
    {
        /// <summary>
        /// Get Language data where <seealso cref="OcrLanguage"/> is a type and <seealso cref="GetLanguageAttribute"/> is an value
        /// </summary>
        internal static GetLanguageAttribute? GetLanguage(this OcrLanguage cb)
        {
            var memInfo = typeof(OcrLanguage).GetMember(cb.ToString()).FirstOrDefault();

            if (memInfo != null)
                return (GetLanguageAttribute)memInfo.GetCustomAttributes(typeof(GetLanguageAttribute), false).FirstOrDefault();
            else
                return null;
        }
    }
}
