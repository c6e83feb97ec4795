using System.Linq;

namespace IronOcr.Assets.Extensions
{
    internal static class OcrLanguageExtensions
    {
        internal static OcrLanguageAttribute GetOcrLanguageAttribute(this OcrLanguage language)
        {
            var memInfo = typeof(OcrLanguage).GetMember(language.ToString()).FirstOrDefault();

            return (memInfo != null) ? (OcrLanguageAttribute)memInfo.GetCustomAttributes(typeof(OcrLanguageAttribute), false).FirstOrDefault() : null;
        }
    }
}
