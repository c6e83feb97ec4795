/*
 * Serializes IAnyImage values with Newtonsoft.Json as one JSON string holding the image's exported
 * JPEG bytes in Base64, and reads such a string back into a new AnyBitmap.
 */
using System;
using Newtonsoft.Json;
using EvtaLiaware;
using EvtaLiaware.Drawing;

namespace Iron.Ocr.Extensions;

internal class AnyImageJsonConverter : JsonConverter<IAnyImage>
{
	public override void WriteJson(JsonWriter writer, IAnyImage value, JsonSerializer serializer)
	{
		byte[] bytes = value.ExportBytesAsJpg();
		string base64 = Convert.ToBase64String(bytes);
		writer.WriteValue(base64);
	}

	public override IAnyImage ReadJson(JsonReader reader, Type objectType, IAnyImage existingValue, bool hasExistingValue, JsonSerializer serializer)
	{
		// The token must be a string: any other value fails at the cast, and a null value fails in
		// FromBase64String.
		string s = (string)reader.Value;
		byte[] bytes = Convert.FromBase64String(s);
		return new AnyBitmap(bytes);
	}
}
