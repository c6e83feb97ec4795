using Octarine.OctarineEngine;

namespace Octarine.OctarinePro
{
    /// <summary>
    /// The plug-in's state: its Pro code and the network OCR service it sends pages to, both read
    /// from the host's configuration when the host starts.
    /// </summary>
    public static class OctarinePro
    {
        /// <summary>The Pro code the service checks; none is shipped.</summary>
        public static string Code;
        public static string Server;

        public static void ProMain()
        {
            Code = OctarineConfig.ReadConfig("PRO+CODE");
            Server = OctarineConfig.ReadConfig("NET+SERVER") ?? "https://netocr.example";
        }

        /// <summary>Adds the service's engines to the host's engines; none when the list could not be had.</summary>
        public static void ProReady()
        {
            NetBaseEngine[] engines = NetBaseEngine.ListEngines();
            if (engines != null)
                OctarineEngines.Engines.AddRange(engines);
        }
    }
}
