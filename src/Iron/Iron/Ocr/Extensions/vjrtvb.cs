/*
 * Holds one PDF path segment as a plain JSON-serializable data object, with no behaviour of its
 * own.
 */
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// With opt-in serialization, a property is written only if it is marked JsonProperty.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    class vjrtvb : IPdfPathSegment
    {
        [JsonProperty]
        public System.Drawing.PointF Coordinate { get; set; }
        [JsonProperty]
        public bool IsClose { get; set; }
        [JsonProperty]
        public bool SeparateFromPrevious { get; set; }
        [JsonProperty]
        public PathSegmentTypes Type { get; set; }
    }
}
