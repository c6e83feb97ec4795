/*
 * Writes an image to JSON as one Base64 string of its JPEG bytes and reads it back into a new
 * AnyBitmap.
 */
using EvtaLiaware.Abstractions;
using EvtaLiaware.Drawing;
using Newtonsoft.Json;
using System;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Newtonsoft.Json converter for <see cref="IAnyImage"/> — round-trips via Base64-encoded JPEG bytes.
/// </summary>
internal class AnyImageJsonConverter : JsonConverter<IAnyImage>
{
    public override void WriteJson(JsonWriter writer, IAnyImage value, JsonSerializer serializer)
    {
        var bytes = value.ExportBytesAsJpg();
        var base64 = Convert.ToBase64String(bytes);
        writer.WriteValue(base64);
    }

    public override IAnyImage ReadJson(JsonReader reader, Type objectType, IAnyImage existingValue,
        bool hasExistingValue, JsonSerializer serializer)
    {
        // A JSON null yields null without decoding.
        if (reader.TokenType == JsonToken.Null)
            return null;

        // Any other token must hold a Base64 string; otherwise the cast or the decode throws.
        var base64 = (string)reader.Value!;
        var bytes = Convert.FromBase64String(base64);
        return new AnyBitmap(bytes);
    }
}
