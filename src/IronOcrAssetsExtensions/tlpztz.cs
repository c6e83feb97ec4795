using System.Linq;

namespace IronOcr.Assets.Extensions
{
    internal static class tlpztz
    {
        internal static tlpzty oypgkw(this OcrLanguage language)
        {
            var memInfo = typeof(OcrLanguage).GetMember(language.ToString()).FirstOrDefault();

            return (memInfo != null) ? (tlpzty)memInfo.GetCustomAttributes(typeof(tlpzty), false).FirstOrDefault() : null;
        }
    }
}
