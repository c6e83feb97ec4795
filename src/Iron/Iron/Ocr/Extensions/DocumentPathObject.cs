/*
 * Represents one vector path on a document page, with its layout, transform, colors and segments,
 * and can be copied from another path object or built from JSON. Setters for the segments, fill,
 * stroke, scale, translate and rotation push the whole object to the bound engine through
 * UpdatePathObject. They do so only when both DocumentId and usqkvg are set. Setters for layout,
 * page, bounds and numbering only store the value. Colors go to JSON as ARGB integers through
 * hpvgxx and hpvgxy, and the constructors write fields directly, so copying an object never calls
 * the engine.
 */
using System.Collections.Generic;
using System.Drawing;
using EvtaLiaware;
using EvtaLiaware.Abstractions;
using Newtonsoft.Json;

namespace Iron.Ocr.Extensions
{
	[JsonObject(MemberSerialization.OptIn)]
	public class DocumentPathObject : oxyixt, oxyixx, IDocumentObject, IDocumentPathObject, IBoundedDocumentObject, IBounded, ITransformable, IColored, IDocumentLayoutFriendly, IJsonSerializable
	{
		/// <summary>
		/// Read and written through usqkvg; while it is null, property changes stay local.
		/// </summary>
		private oxyizw engine;

		private uint objNum;

		private LayoutAnchorOrigins anchorOrigin;

		private uint pageIndex;

		private IDocumentId documentId;

		private LayoutAnchorStyles anchorStyle = (LayoutAnchorStyles)oxyjch.gvdrlk(4);

		private LayoutZOrders zOrder = (LayoutZOrders)oxyjch.gvdrlk(1);

		/// <summary>
		/// Starts as an empty list of segments and is replaced as a whole through Points.
		/// </summary>
		protected IReadOnlyCollection<IPathSegment> points = new List<PathSegment>();

		private RectangleF boundingBox = RectangleF.Empty;

		private MatrixStruct matrix = new MatrixStruct
		{
			A = oxyjch.gvdrln(17),
			B = oxyjch.gvdrln(1),
			C = oxyjch.gvdrln(1),
			D = oxyjch.gvdrln(17),
			E = oxyjch.gvdrln(1),
			F = oxyjch.gvdrln(1)
		};

		protected Color fillColor = Color.Black;

		protected PathFillModes fillMode = unchecked((PathFillModes)(-1));

		protected Color strokeColor = Color.Black;

		protected PointF scale = new PointF(oxyjch.gvdrlm(6), oxyjch.gvdrlm(6));

		protected PointF translate = new PointF(oxyjch.gvdrlm(4), oxyjch.gvdrlm(4));

		protected bool isStroked;

		protected double rotation;

		public oxyizw usqkvg
		{
			get
			{
				return engine;
			}
			set
			{
				engine = value;
			}
		}

		public uint ObjNum
		{
			get
			{
				return objNum;
			}
			set
			{
				objNum = value;
			}
		}

		[JsonProperty]
		public LayoutAnchorOrigins AnchorOrigin
		{
			get
			{
				return anchorOrigin;
			}
			set
			{
				anchorOrigin = value;
			}
		}

		[JsonProperty]
		public LayoutAnchorStyles AnchorStyle
		{
			get
			{
				return anchorStyle;
			}
			set
			{
				anchorStyle = value;
			}
		}

		[JsonProperty]
		public LayoutZOrders ZOrder
		{
			get
			{
				return zOrder;
			}
			set
			{
				zOrder = value;
			}
		}

		[JsonProperty]
		public uint PageIndex
		{
			get
			{
				return pageIndex;
			}
			set
			{
				pageIndex = value;
			}
		}

		[JsonProperty]
		public IReadOnlyCollection<IPathSegment> Points
		{
			get
			{
				return points;
			}
			set
			{
				points = value;
				// Both checks are needed. An object detached by a collection's Remove has a null
				// DocumentId, and one built by the JSON constructor has no engine, so neither
				// reports changes.
				if (DocumentId != null && usqkvg != null)
				{
					usqkvg.UpdatePathObject(DocumentId, this);
				}
			}
		}

		public IDocumentId DocumentId
		{
			get
			{
				return documentId;
			}
			set
			{
				documentId = value;
			}
		}

		[JsonProperty]
		public RectangleF BoundingBox
		{
			get
			{
				return boundingBox;
			}
			set
			{
				boundingBox = value;
			}
		}

		[JsonProperty]
		public MatrixStruct Matrix
		{
			get
			{
				return matrix;
			}
			private set
			{
				matrix = value;
			}
		}

		/// <summary>
		/// This is the JSON form of FillColor. Setting it skips the FillColor setter, so
		/// deserializing never calls the engine. For example, Color.Black is written as -16777216
		/// (0xFF000000) and read back as the same color.
		/// </summary>
		[JsonProperty]
		public int hpvgxx
		{
			get
			{
				return fillColor.ToArgb();
			}
			set
			{
				fillColor = Color.FromArgb(value);
			}
		}

		public Color FillColor
		{
			get
			{
				return fillColor;
			}
			set
			{
				fillColor = value;
				if (DocumentId != null && usqkvg != null)
				{
					usqkvg.UpdatePathObject(DocumentId, this);
				}
			}
		}

		[JsonProperty]
		public PathFillModes FillMode
		{
			get
			{
				return fillMode;
			}
			set
			{
				fillMode = value;
				if (DocumentId != null && usqkvg != null)
				{
					usqkvg.UpdatePathObject(DocumentId, this);
				}
			}
		}

		[JsonProperty]
		public bool IsStroked
		{
			get
			{
				return isStroked;
			}
			set
			{
				isStroked = value;
				if (DocumentId != null && usqkvg != null)
				{
					usqkvg.UpdatePathObject(DocumentId, this);
				}
			}
		}

		/// <summary>
		/// This is the JSON form of StrokeColor, read and written as ARGB without notifying the
		/// engine.
		/// </summary>
		[JsonProperty]
		public int hpvgxy
		{
			get
			{
				return strokeColor.ToArgb();
			}
			set
			{
				strokeColor = Color.FromArgb(value);
			}
		}

		public Color StrokeColor
		{
			get
			{
				return strokeColor;
			}
			set
			{
				strokeColor = value;
				if (DocumentId != null && usqkvg != null)
				{
					usqkvg.UpdatePathObject(DocumentId, this);
				}
			}
		}

		/// <summary>
		/// Scale, Translate and Rotation have no JsonProperty, so they are left out of JSON and go
		/// back to their field defaults after a round trip.
		/// </summary>
		public PointF Scale
		{
			get
			{
				return scale;
			}
			set
			{
				scale = value;
				if (DocumentId != null && usqkvg != null)
				{
					usqkvg.UpdatePathObject(DocumentId, this);
				}
			}
		}

		public PointF Translate
		{
			get
			{
				return translate;
			}
			set
			{
				translate = value;
				if (DocumentId != null && usqkvg != null)
				{
					usqkvg.UpdatePathObject(DocumentId, this);
				}
			}
		}

		public double Rotation
		{
			get
			{
				return rotation;
			}
			set
			{
				rotation = value;
				if (DocumentId != null && usqkvg != null)
				{
					usqkvg.UpdatePathObject(DocumentId, this);
				}
			}
		}

		[JsonConstructor]
		internal DocumentPathObject()
		{
		}

		/// <summary>
		/// Copies from an engine-backed object, including its engine, so the copy can push later
		/// changes. The segment collection is shared by reference, not cloned.
		/// </summary>
		internal DocumentPathObject(oxyixt source)
		{
			DocumentId = ((IDocumentObject)source).DocumentId;
			ObjNum = ((IDocumentObject)source).ObjNum;
			usqkvg = ((oxyixx)source).usqkvg;
			PageIndex = ((IDocumentObject)source).PageIndex;
			Matrix = ((ITransformable)source).Matrix;
			BoundingBox = ((IBounded)source).BoundingBox;
			AnchorStyle = ((IDocumentLayoutFriendly)source).AnchorStyle;
			ZOrder = ((IDocumentLayoutFriendly)source).ZOrder;
			fillColor = ((IColored)source).FillColor;
			strokeColor = ((IColored)source).StrokeColor;
			points = ((IDocumentPathObject)source).Points;
			scale = ((ITransformable)source).Scale;
			translate = ((ITransformable)source).Translate;
			rotation = ((ITransformable)source).Rotation;
			fillMode = ((IDocumentPathObject)source).FillMode;
			isStroked = ((IDocumentPathObject)source).IsStroked;
		}

		/// <summary>
		/// Copies through the interface without an engine, so the new object makes no engine calls
		/// until usqkvg is assigned.
		/// </summary>
		internal DocumentPathObject(IDocumentPathObject source)
		{
			DocumentId = source.DocumentId;
			ObjNum = source.ObjNum;
			PageIndex = source.PageIndex;
			Matrix = source.Matrix;
			BoundingBox = source.BoundingBox;
			AnchorStyle = source.AnchorStyle;
			ZOrder = source.ZOrder;
			fillColor = source.FillColor;
			strokeColor = source.StrokeColor;
			points = source.Points;
			scale = source.Scale;
			translate = source.Translate;
			rotation = source.Rotation;
			fillMode = source.FillMode;
			isStroked = source.IsStroked;
		}

		public string ToJson()
		{
			return JsonConvert.SerializeObject((object)this);
		}
	}
}
