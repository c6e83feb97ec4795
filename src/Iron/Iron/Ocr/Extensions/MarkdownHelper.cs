/*
 * Finds a contextual notice for a license key by hashing the key and looking the hash up in a JSON
 * list embedded as a resource. The list is read and deserialized again on every lookup, and a
 * notice counts only when its release-date rule covers the product. LoadMessages and SaveMessages
 * convert between the JSON text and the entry list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EvtaLiaware.Licenses.Properties;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal static class MarkdownHelper
    {
        public static bool TryGetContextualMessage(string licenseKey, LicenseOcrLocation product, out string message)
        {
            message = null;
            // Null, empty or whitespace keys never match.
            if (string.IsNullOrWhiteSpace(licenseKey)) return false;
            string keyHash = KeyHasher.Hash(licenseKey ?? "");
            string json = ReadEmbeddedMessages();
            List<ContextualMessageInput> messages = LoadMessages(json);
            // Only the first entry with a matching hash is considered; if it does not apply to the
            // release date, later duplicates are not tried.
            ContextualMessageInput match = messages.Find(m => m.KeyHash == keyHash);
            if (match != null && match.AppliesTo(product.ReleaseDate))
            {
                message = LicenseChecker.CreateContextualMessage(product, match.Message);
                return true;
            }
            return false;
        }

        public static List<ContextualMessageInput> LoadMessages(string json)
        {
            try
            {
                // A JSON literal "null" returns an empty list, and a parse error is logged and
                // also gives an empty list, so callers never receive null.
                return JsonConvert.DeserializeObject<List<ContextualMessageInput>>(json) ?? new List<ContextualMessageInput>();
            }
            catch (Exception ex)
            {
                EvtaLiaware.Logger.Log("Failed to load messages from json " + ex.Message + "  Please verify that the file is valid JSON.", ConsoleColor.Red);
                return new List<ContextualMessageInput>();
            }
        }

        public static string SaveMessages(List<ContextualMessageInput> messages)
        {
            // Indented output that LoadMessages can read back.
            return JsonConvert.SerializeObject(messages, Formatting.Indented);
        }

        private static string ReadEmbeddedMessages()
        {
            byte[] data = Resources.contextualMessages;
            using (MemoryStream stream = new MemoryStream(data))
            {
                // StreamReader reads UTF-8 by default and detects a byte-order mark if present.
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
