/*
 * Serializes IAnyImage values to JSON as one base64 string and back: writing exports the image as
 * JPEG bytes and encodes them, and reading decodes the string and builds an AnyBitmap from those
 * bytes.
 */
using System;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Drawing;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    internal class AnyImageJsonConverter : JsonConverter<IAnyImage>
    {
        public override void WriteJson(JsonWriter writer, IAnyImage value, JsonSerializer serializer)
        {
            // JPEG is a lossy format, so a written and re-read image need not match the original
            // pixels exactly.
            byte[] bytes = value.ExportBytesAsJpg();
            string base64 = Convert.ToBase64String(bytes);
            writer.WriteValue(base64);
        }

        public override IAnyImage ReadJson(JsonReader reader, Type objectType, IAnyImage existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // The token must hold a base64 string; the cast and decoding throw on any other value.
            string base64 = (string)reader.Value;
            byte[] bytes = Convert.FromBase64String(base64);
            return new AnyBitmap(bytes);
        }
    }
}
