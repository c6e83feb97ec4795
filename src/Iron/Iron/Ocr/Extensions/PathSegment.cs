/*
 * Holds one point of a vector path: its coordinate, a close flag and its segment type. All three
 * are opted in for JSON, so DocumentPathObject.Points can round-trip.
 */
using System.Drawing;
using EvtaLiaware;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
	[JsonObject(MemberSerialization.OptIn)]
	internal class PathSegment : IPathSegment
	{
		private PointF coordinate;

		private bool isClose;

		private PathSegmentTypes type;

		[JsonProperty]
		public PointF Coordinate
		{
			get
			{
				return coordinate;
			}
			set
			{
				coordinate = value;
			}
		}

		[JsonProperty]
		public bool IsClose
		{
			get
			{
				return isClose;
			}
			set
			{
				isClose = value;
			}
		}

		[JsonProperty]
		public PathSegmentTypes Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		/// <summary>
		/// Gives the JSON serializer a public way to create instances.
		/// </summary>
		public PathSegment()
		{
		}
	}
}
