/*
 * Serializes an IAnyImage to JSON as a single base64 string of its JPEG export, and reads such a
 * string back into an image. Reading builds a new AnyBitmap from the decoded bytes, so the result
 * is a different instance from the one written, and it carries only what survived JPEG encoding.
 */
namespace Iron.Ocr.Extensions
{
    internal class AnyImageJsonConverter : Newtonsoft.Json.cfb<EvtaLiaware.IAnyImage>
    {
        public override void WriteJson(Newtonsoft.Json.cip writer, EvtaLiaware.IAnyImage value, Newtonsoft.Json.cfy serializer)
        {
            byte[] bytes;
            string base64;
            bytes = value.ExportBytesAsJpg();
            base64 = System.Convert.ToBase64String(bytes);
            writer.WriteValue(base64);
        }

        public override EvtaLiaware.IAnyImage ReadJson(Newtonsoft.Json.cfp reader, System.Type objectType, EvtaLiaware.IAnyImage existingValue, bool hasExistingValue, Newtonsoft.Json.cfy serializer)
        {
            string base64;
            byte[] bytes;
            // The token value is cast straight to string: a non-string token throws
            // InvalidCastException, and a null value makes FromBase64String throw
            // ArgumentNullException.
            base64 = (string)reader.Value;
            bytes = System.Convert.FromBase64String(base64);
            return new EvtaLiaware.Drawing.AnyBitmap(bytes);
        }

        public AnyImageJsonConverter()
            : base()
        {
        }
    }
}
