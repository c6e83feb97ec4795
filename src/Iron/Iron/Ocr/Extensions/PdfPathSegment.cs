using System.Drawing;
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Pdf;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions;

/// <summary>
/// Represents a single segment of a drawing path in a pdf document.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
internal class PdfPathSegment : IPdfPathSegment, IPathSegment
{
    /// <summary>
    /// The coordinate of the drawing.
    /// </summary>
    [JsonProperty]
    public PointF Coordinate { get; set; }

    /// <summary>
    /// Whether to connect the path to the first path segment.
    /// </summary>
    [JsonProperty]
    public bool IsClose { get; set; }

    /// <summary>
    /// Whether to separate this vertex from the previous path segment, such that lines are not connected.
    /// </summary>
    [JsonProperty]
    public bool SeparateFromPrevious { get; set; }

    /// <summary>
    /// The type of path segment.
    /// </summary>
    [JsonProperty]
    public PathSegmentTypes Type { get; set; }
}
