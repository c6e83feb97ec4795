/*
 * Checks a license key against a JSON list stored as resource bytes and converts such lists to and
 * from JSON. hodpcj decodes the resource to text, parses it with hodpck and looks for a matching
 * usqhcf. Only a match with lhlbsg set returns true with a message. hodpck logs bad JSON and
 * returns an empty list instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
namespace Iron.Ocr.Extensions
{
    internal static class ojvtqk
    {
        private static readonly string defaultMessage = ojvtzh.wdvcvz(38675);

        public static bool hodpcj(string licenseKey, out string message)
        {
            message = null;
            // A null, empty or whitespace key returns here with message still null, before the
            // resource is read.
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return ojvtzi.wdvcwd(0) != 0;
            }

            var                                 json = ReadEmbeddedList();
            var entries = hodpck(json);
            // Find returns the first exact, case-sensitive match, so later duplicates are ignored.
            var entry = entries.Find(candidate => candidate.usqhcf == licenseKey);
            if (entry != null && entry.lhlbsg)
            {
                // A null or empty lhlbsd falls back to defaultMessage.
                message = string.IsNullOrEmpty(entry.lhlbsd) ? defaultMessage : entry.lhlbsd;
                return ojvtzi.wdvcwd(1) != 0;
            }

            return ojvtzi.wdvcwd(0) != 0;
        }
        public static List<ojvtrh> hodpck(string json)
        {
            try
            {
                // For the JSON text "null" DeserializeObject returns null, which the ?? turns into
                // an empty list.
                return JsonConvert.DeserializeObject<List<ojvtrh>>(json) ?? (new List<ojvtrh>());
            }
            catch (System.Exception exception)
            {
                EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(38572) + exception.Message + ojvtzh.wdvcvz(38673), (ConsoleColor)ojvtzi.wdvcwd(8));
                return new List<ojvtrh>();
            }
        }
        public static string hodpcl(List<ojvtrh> entries)
        {
            return JsonConvert.SerializeObject(entries,                                                                           Formatting.Indented);
        }
        private static string ReadEmbeddedList()
        {
            var data = EvtaLiaware.Licenses.Properties.Resources.yssygv;
            using (var stream = new MemoryStream(data))
            {
                // StreamReader decodes as UTF-8 unless a byte-order mark indicates otherwise.
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
