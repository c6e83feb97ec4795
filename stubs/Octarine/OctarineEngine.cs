// Stands in for the Octarine OCR host program: an OCR engine, its languages and errors, and the host's engines.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Octarine
{
    public enum OctarineError
    {
        Success,
        InvalidResponse
    }

    public class OctarineLanguage
    {
        public string Code;
    }

    /// <summary>What the host asks of an OCR engine.</summary>
    public interface IEngine
    {
        string Name { get; }
        string ID { get; }
        int Priority { get; }
        bool ShouldRegister { get; }

        Task<(OCRPage, OctarineError, string)> GetTextFromStreamAsync(Stream stream);

        OctarineLanguage[] Languages { get; }
        void SetLanguage(OctarineLanguage lang, int quality = 0);
        OctarineLanguage CurrentLanguage { get; }
        int CurrentQuality { get; }

        bool CanEnable(bool auto = true);

        bool CanDownloadLanguages { get; }
        bool SecondaryLanguagesSupported { get; }
        OctarineLanguage[] GetDownloadableLanguages();
        bool AddSecondaryLanguage(OctarineLanguage lang);
        bool ClearSecondaryLanguages();
        OctarineLanguage[] GetSecondaryLanguages();
        bool IsConfigurationRecommended { get; }
    }

    /// <summary>The host's engines; plug-ins add theirs here.</summary>
    public static class OctarineEngines
    {
        public static readonly List<IEngine> Engines = new List<IEngine>();
    }
}
