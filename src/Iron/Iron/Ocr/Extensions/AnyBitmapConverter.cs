/*
 * Serializes images to JSON as one base64 string of JPEG bytes and reads that string back into a
 * new AnyBitmap, so images round-trip through JPEG encoding.
 */
using EvtaLiaware;
using EvtaLiaware.Drawing;
using Newtonsoft.Json;
using System;

namespace Iron.Ocr.Extensions
{
    internal class AnyBitmapConverter : JsonConverter<IAnyImage>
    {
        public override void WriteJson(
            JsonWriter writer, IAnyImage value, JsonSerializer serializer )
        {
            var imageBytes = value.ExportBytesAsJpg();
            var base64 = Convert.ToBase64String( imageBytes );
            writer.WriteValue( base64 );
        }

        public override IAnyImage ReadJson(
            JsonReader reader, Type objectType, IAnyImage existingValue,
            bool hasExistingValue, JsonSerializer serializer )
        {
            // The current token must be a base64 string, or FromBase64String throws.
            var base64 = (string)reader.Value;
            var imageBytes = Convert.FromBase64String( base64 );
            return new AnyBitmap( imageBytes );
        }
    }
}
