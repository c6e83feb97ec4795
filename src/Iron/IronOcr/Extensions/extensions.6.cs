/*
 * Wraps single pieces of content data in small sealed classes that all derive from Type and
 * implement IContentType. The data can be a string, a month value, coordinates, a pixel buffer,
 * six transform numbers or a list of nested items. Each class only stores values at construction
 * and exposes them through plain properties; none of them acts on its own data. The work happens
 * in the explicit IContentType.HandlerMethodIndex, which hands the stored values to the matching
 * Visit method of the IType passed in, so the visitor decides what each kind of content means. A
 * null visitor makes every handler return without calling anything, and LongitudeForType brackets
 * the visits of its child items between two further calls on the same visitor.
 */
using System.Collections.Generic;

namespace IronOcr.Extensions
{
    /// <summary>
    /// Holds a url string for IType.VisitUrl. The value passes through Guard.NotNull only in the
    /// constructor; assigning Url afterwards does not repeat that check.
    /// </summary>
    internal sealed class URLType : Type, IContentType
    {
        private string url;

        public URLType(string url)
        {
            Guard.NotNull(StringTable.Get("url", 57823), url);
            this.Url = url;
        }

        public string Url
        {
            get
            {
                return url;
            }

            set
            {
                url = value;
            }
        }

        /// <summary>
        /// As an explicit interface implementation this is callable only through an IContentType
        /// reference, not on a URLType variable. The null-conditional call turns a null visitor
        /// into a no-op.
        /// </summary>
        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitUrl(Url);
        }
    }

    /// <summary>
    /// Carries a MonthEnum to IType.VisitExpiration. ComplyType holds the same kind of value but
    /// reports it through VisitComply, so the class chosen, not the value, tells the visitor which
    /// meaning applies.
    /// </summary>
    internal sealed class ExpirationType : Type, IContentType
    {
        private MonthEnum repositoryTendency;

        public ExpirationType(MonthEnum month)
        {
            RepositoryTendency = month;
        }

        public MonthEnum RepositoryTendency
        {
            get
            {
                return repositoryTendency;
            }

            set
            {
                repositoryTendency = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitExpiration(RepositoryTendency);
        }
    }

    /// <summary>
    /// Passes its SeasonType value, stored under the name Card, unchanged to IType.VisitUserName.
    /// </summary>
    internal sealed class UserNameType : Type, IContentType
    {
        private SeasonType card;

        public UserNameType(SeasonType season)
        {
            Card = season;
        }

        public SeasonType Card
        {
            get
            {
                return card;
            }

            set
            {
                card = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitUserName(Card);
        }
    }

    /// <summary>
    /// Stores a point and a Corner. The visitor receives them in X, Y, Corner order, the same order
    /// as the constructor's parameters.
    /// </summary>
    internal sealed class RestingStateType : Type, IContentType
    {
        private Corner corner;
        private double x;
        private double y;

        public RestingStateType(double x, double y, Corner corner)
        {
            X = x;
            Y = y;
            Corner = corner;
        }

        public Corner Corner
        {
            get
            {
                return corner;
            }

            set
            {
                corner = value;
            }
        }

        public double X
        {
            get
            {
                return x;
            }

            set
            {
                x = value;
            }
        }

        public double Y
        {
            get
            {
                return y;
            }

            set
            {
                y = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitRestingState(X, Y, Corner);
        }
    }

    /// <summary>
    /// Pairs a pixel buffer with a placement rectangle and a Placement value. The buffer is
    /// readonly and fixed at construction, while Left, Top, Width, Height and Placement stay
    /// settable, so the rectangle can later differ from the buffer's own pixel size.
    /// </summary>
    internal sealed class TicketEnabledType : Type, IContentType
    {
        private readonly PixelBuffer<byte> pixels;
        private Placement placement;
        private double height;
        private double width;
        private double left;
        private double top;

        /// <summary>
        /// Takes its default Placement from ConstantTable.Get(99) and otherwise behaves like the
        /// four-argument overload.
        /// </summary>
        public TicketEnabledType(double left, double top, PixelBuffer<byte> pixels) : this(left, top, (Placement)ConstantTable.Get(99), pixels)
        {
        }

        /// <summary>
        /// The chained call to the private constructor runs first, so this.pixels is already
        /// checked and stored when PixelWidth and PixelHeight are read. Width and Height start
        /// equal to the buffer size: a 640 by 480 buffer placed at (10, 20) gives Left 10, Top 20,
        /// Width 640, Height 480.
        /// </summary>
        public TicketEnabledType(double left, double top, Placement placement, PixelBuffer<byte> pixels)
            : this(pixels)
        {
            Left = left;
            Top = top;
            Width = this.pixels.PixelWidth;
            Height = (double)this.pixels.PixelHeight;
            Placement = placement;
        }

        /// <summary>
        /// Uses the same default Placement as the other short overload, but the rectangle comes
        /// from a ClipRegion instead of the buffer size.
        /// </summary>
        public TicketEnabledType(ClipRegion region, PixelBuffer<byte> pixels) : this(region, (Placement)ConstantTable.Get(99), pixels)
        {
        }

        /// <summary>
        /// Because the private constructor runs before this body, the pixel buffer is checked
        /// before the region. The four numbers are copied out of region, so later changes to region
        /// do not move this object's rectangle.
        /// </summary>
        public TicketEnabledType(ClipRegion region, Placement placement, PixelBuffer<byte> pixels)
            : this(pixels)
        {
            Guard.NotNull(StringTable.Get("", 61440), (object)region);
            Left = region.Left;
            Top = region.Top;
            Width = region.Width;
            Height = (double)region.Height;
            Placement = placement;
        }

        /// <summary>
        /// Shared first step of every public constructor and the only place pixels is assigned,
        /// which the readonly field permits only during construction.
        /// </summary>
        private TicketEnabledType(PixelBuffer<byte> pixels)
        {
            Guard.NotNull(StringTable.Get("clipRectangle", 60980), (object)pixels);
            this.pixels = pixels;
        }

        public Placement Placement
        {
            get
            {
                return placement;
            }

            set
            {
                placement = value;
            }
        }

        public double Height
        {
            get
            {
                return height;
            }

            set
            {
                height = value;
            }
        }

        public double Width
        {
            get
            {
                return width;
            }

            set
            {
                width = value;
            }
        }

        public double Left
        {
            get
            {
                return left;
            }

            set
            {
                left = value;
            }
        }

        public double Top
        {
            get
            {
                return top;
            }

            set
            {
                top = value;
            }
        }

        /// <summary>
        /// Hands over the stored buffer reference together with the current rectangle values. Any
        /// change made through the properties after construction is what the visitor sees.
        /// </summary>
        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitTicketEnabled(Left, Top, Width, Height, Placement, pixels);
        }
    }

    /// <summary>
    /// Both constructors end with a Length in IssueType: the double overload wraps the number in a
    /// new Length, the other stores the given one as is.
    /// </summary>
    internal sealed class VersionType : Type, IContentType
    {
        private Length issueType;

        public VersionType(double value)
        {
            IssueType = new Length(value);
        }

        public VersionType(Length length)
        {
            IssueType = length;
        }

        public Length IssueType
        {
            get
            {
                return issueType;
            }

            set
            {
                issueType = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitVersion(IssueType);
        }
    }

    /// <summary>
    /// Stores six numbers named like the cells and offsets of a transform matrix, without
    /// validating or combining them.
    /// </summary>
    internal sealed class TransformType : Type, IContentType
    {
        private double offsetY;
        private double m11;
        private double m12;
        private double m21;
        private double m22;
        private double offsetX;

        public TransformType(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        {
            M11 = m11;
            M12 = m12;
            M21 = m21;
            M22 = m22;
            OffsetX = offsetX;
            OffsetY = offsetY;
        }

        public double OffsetY
        {
            get
            {
                return offsetY;
            }

            set
            {
                offsetY = value;
            }
        }

        public double M11
        {
            get
            {
                return m11;
            }

            set
            {
                m11 = value;
            }
        }

        public double M12
        {
            get
            {
                return m12;
            }

            set
            {
                m12 = value;
            }
        }

        public double M21
        {
            get
            {
                return m21;
            }

            set
            {
                m21 = value;
            }
        }

        public double M22
        {
            get
            {
                return m22;
            }

            set
            {
                m22 = value;
            }
        }

        public double OffsetX
        {
            get
            {
                return offsetX;
            }

            set
            {
                offsetX = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            // Values go out in M11, M12, M21, M22, OffsetX, OffsetY order, matching the
            // constructor's parameters, even though the fields are declared with offsetY first.
            indexing?.VisitTransform(M11, M12, M21, M22, OffsetX, OffsetY);
        }
    }

    /// <summary>
    /// Requires a DataBuffer at construction, checked through Guard.NotNull; the RoomBased setter
    /// does not repeat that check.
    /// </summary>
    internal sealed class VersionNumberType : Type, IContentType
    {
        private DataBuffer<byte> roomBased;

        public VersionNumberType(DataBuffer<byte> data)
        {
            Guard.NotNull(StringTable.Get("screenshot", 58365), (object)data);
            RoomBased = data;
        }

        public DataBuffer<byte> RoomBased
        {
            get
            {
                return roomBased;
            }

            set
            {
                roomBased = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitVersionNumber(RoomBased);
        }
    }

    internal sealed class TemplateCollectionType : Type, IContentType
    {
        private TermPath functionProp;

        public TemplateCollectionType(TermPath path)
        {
            FunctionProp = path;
        }

        public TermPath FunctionProp
        {
            get
            {
                return functionProp;
            }

            set
            {
                functionProp = value;
            }
        }

        /// <summary>
        /// The visitor does not get the TermPath itself but a number: FunctionProp.ToValue()
        /// divided by ConstantTable.Real(17). It is computed anew on every visit, so it follows
        /// later changes to FunctionProp.
        /// </summary>
        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitTemplateCollection(FunctionProp.ToValue() / ConstantTable.Real(17));
        }
    }

    /// <summary>
    /// Passes the Picture string straight to VisitNewLink; the constructor stores it without any
    /// check.
    /// </summary>
    internal sealed class NewLinkType : Type, IContentType
    {
        private string picture;

        public NewLinkType(string picture)
        {
            Picture = picture;
        }

        public string Picture
        {
            get
            {
                return picture;
            }

            set
            {
                picture = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitNewLink(Picture);
        }
    }

    internal sealed class ComplyType : Type, IContentType
    {
        private MonthEnum month;

        public ComplyType(MonthEnum month)
        {
            Month = month;
        }

        public MonthEnum Month
        {
            get
            {
                return month;
            }

            set
            {
                month = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitComply(Month);
        }
    }

    /// <summary>
    /// Holds a url plus three settings. When visited, the ending of the url decides which of two
    /// visitor methods is called and whether the settings are reported at all.
    /// </summary>
    internal sealed class CsvDataRowType : Type, IContentType
    {
        /// <summary>
        /// Shared by all instances and filled once by the static constructor before the class is
        /// first used. Its entries are the suffixes tested against the end of Url.
        /// </summary>
        private static readonly string[] propName;

        private string url;

        private SealInitializer initializer;

        private SeasonKind season;

        private SecondMethod method;

        /// <summary>
        /// Default values for Initializer, Season and Method come from ConstantTable; the url check
        /// happens in the chained constructor.
        /// </summary>
        public CsvDataRowType(string url) : this(url, (SealInitializer)ConstantTable.Get(5), (SeasonKind)ConstantTable.Get(2916), (SecondMethod)ConstantTable.Get(0))
        {
        }

        public CsvDataRowType(string url, SealInitializer initializer, SeasonKind season, SecondMethod method)
        {
            Guard.NotNull(StringTable.Get("url", 62611), url);
            Url = url;
            Initializer = initializer;
            Season = season;
            Method = method;
        }

        public string Url
        {
            get
            {
                return url;
            }

            set
            {
                url = value;
            }
        }

        public SealInitializer Initializer
        {
            get
            {
                return initializer;
            }

            set
            {
                initializer = value;
            }
        }

        public SeasonKind Season
        {
            get
            {
                return season;
            }

            set
            {
                season = value;
            }
        }

        public SecondMethod Method
        {
            get
            {
                return method;
            }

            set
            {
                method = value;
            }
        }

        /// <summary>
        /// Returns early on a null visitor. Otherwise it tests the propName entries picked by the
        /// loop's start index and step, both from ConstantTable, with EndsWith under a comparison
        /// mode also taken from ConstantTable. The first match sends only Url to
        /// VisitCsvDataRowSuffix and stops, so Initializer, Season and Method are not reported. If
        /// no entry matches, all four values go to VisitCsvDataRow. Each visit calls exactly one of
        /// the two.
        /// </summary>
        void IContentType.HandlerMethodIndex(IType indexing)
        {
            if (indexing == null)
            {
                return;
            }

            string[] a = propName;
            for (int d = ConstantTable.Get(2); d < a.Length; d += ConstantTable.Get(0))
            {
                string suffix = a[d];
                if (Url.EndsWith(suffix, (System.StringComparison)ConstantTable.Get(6)))
                {
                    indexing.VisitCsvDataRowSuffix(Url);
                    return;
                }
            }

            indexing.VisitCsvDataRow(Url, Initializer, Season, Method);
        }

        /// <summary>
        /// The array's length and every slot index come from ConstantTable. The array is filled in
        /// a local and assigned to propName only after all five stores, so the field never holds a
        /// partly filled array.
        /// </summary>
        static CsvDataRowType()
        {
            string[] a = new string[ConstantTable.Get(6)];
            a[ConstantTable.Get(2)] = StringTable.Get("com.apple.quicktime.", 59610);
            a[ConstantTable.Get(0)] = StringTable.Get("com.microsoft.asf-stream", 59791);
            a[ConstantTable.Get(3)] = StringTable.Get("com.microsoft.avi", 63338);
            a[ConstantTable.Get(4)] = StringTable.Get("com.microsoft.windows-", 63442);
            a[ConstantTable.Get(5)] = StringTable.Get("com.microsoft.wmv", 57661);
            propName = a;
        }
    }

    /// <summary>
    /// Passes its single double, kept in YearCrossword, to VisitDpi.
    /// </summary>
    internal sealed class DpiType : Type, IContentType
    {
        private double yearCrossword;

        public DpiType(double value)
        {
            YearCrossword = value;
        }

        public double YearCrossword
        {
            get
            {
                return yearCrossword;
            }

            set
            {
                yearCrossword = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitDpi(YearCrossword);
        }
    }

    /// <summary>
    /// Passes its PropertyDeclaration, kept in Owner, to VisitAddField.
    /// </summary>
    internal sealed class AddField36Type : Type, IContentType
    {
        private PropertyDeclaration owner;

        public AddField36Type(PropertyDeclaration declaration)
        {
            Owner = declaration;
        }

        public PropertyDeclaration Owner
        {
            get
            {
                return owner;
            }

            set
            {
                owner = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitAddField(Owner);
        }
    }

    /// <summary>
    /// Keeps four edges rather than a size, unlike TicketEnabledType, which stores Width and
    /// Height. The visitor gets Left, Top, Right, Bottom.
    /// </summary>
    internal sealed class WriteRecordType : Type, IContentType
    {
        private double right;
        private double bottom;
        private double left;
        private double top;

        /// <summary>
        /// Assigns in a different order from the parameters. This has no effect, because each
        /// setter only writes its own field.
        /// </summary>
        public WriteRecordType(double left, double top, double right, double bottom)
        {
            Left = left;
            Bottom = bottom;
            Right = right;
            Top = top;
        }

        public double Right
        {
            get
            {
                return right;
            }

            set
            {
                right = value;
            }
        }

        public double Bottom
        {
            get
            {
                return bottom;
            }

            set
            {
                bottom = value;
            }
        }

        public double Left
        {
            get
            {
                return left;
            }

            set
            {
                left = value;
            }
        }

        public double Top
        {
            get
            {
                return top;
            }

            set
            {
                top = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitWriteRecord(Left, Top, Right, Bottom);
        }
    }

    /// <summary>
    /// Groups ContentItem objects so a visitor walks them in order as one unit.
    /// </summary>
    internal sealed class LongitudeForType : Type, IContentType
    {
        /// <summary>
        /// The constructors build a new List from the given items, so adding to or removing from
        /// the caller's array or sequence later does not change this list. The items themselves are
        /// shared, not duplicated.
        /// </summary>
        private readonly List<ContentItem> items;

        public LongitudeForType(params ContentItem[] items)
        {
            this.items = new List<ContentItem>((IEnumerable<ContentItem>)items);
        }

        public LongitudeForType(IEnumerable<ContentItem> items)
        {
            this.items = new List<ContentItem>(items);
        }

        /// <summary>
        /// Exposes the internal list typed as IEnumerable, through a property with no setter.
        /// </summary>
        public IEnumerable<ContentItem> ImageLineUp
        {
            get
            {
                return items;
            }
        }

        /// <summary>
        /// Calls Volumeneeded, then each item's HandlerMethodIndex with the same visitor in list
        /// order, then Problems. An empty list still produces the two bracketing calls. An item
        /// that does not implement IContentType makes the cast throw InvalidCastException after
        /// Volumeneeded has run but before Problems.
        /// </summary>
        void IContentType.HandlerMethodIndex(IType indexing)
        {
            if (indexing == null)
            {
                return;
            }

            indexing.Volumeneeded();
            foreach (ContentItem item in items)
            {
                IContentType content = (IContentType)(object)item;
                content.HandlerMethodIndex(indexing);
            }

            indexing.Problems();
        }
    }

    /// <summary>
    /// Passes its two doubles to VisitTwoValues in First, Second order.
    /// </summary>
    internal sealed class TwoValueType : Type, IContentType
    {
        private double first;
        private double second;

        public TwoValueType(double first, double second)
        {
            First = first;
            Second = second;
        }

        public double First
        {
            get
            {
                return first;
            }

            set
            {
                first = value;
            }
        }

        public double Second
        {
            get
            {
                return second;
            }

            set
            {
                second = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitTwoValues(First, Second);
        }
    }

    /// <summary>
    /// Wraps the lengths in a SkatingType built with ConstantTable.Get(4). The visitor receives the
    /// result of AreaYearCorner() on it, not the lengths themselves. The SkatingType is created
    /// once, but AreaYearCorner runs again on every visit.
    /// </summary>
    internal sealed class CommitType : Type, IContentType
    {
        private readonly SkatingType eyeErase;

        /// <summary>
        /// A call with no arguments passes an empty array, so the SkatingType is built over zero
        /// lengths.
        /// </summary>
        public CommitType(params Length[] lengths)
        {
            eyeErase = new SkatingType((IEnumerable<Length>)lengths, ConstantTable.Get(4));
        }

        public CommitType(IEnumerable<Length> lengths)
        {
            eyeErase = new SkatingType(lengths, ConstantTable.Get(4));
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitCommit(eyeErase.AreaYearCorner());
        }
    }

    /// <summary>
    /// Built the same way as CommitType and differs only in reporting through VisitRewrite.
    /// </summary>
    internal sealed class RewriteType : Type, IContentType
    {
        private readonly SkatingType treeTerm;

        public RewriteType(params Length[] lengths)
        {
            treeTerm = new SkatingType((IEnumerable<Length>)lengths, ConstantTable.Get(4));
        }

        public RewriteType(IEnumerable<Length> lengths)
        {
            treeTerm = new SkatingType(lengths, ConstantTable.Get(4));
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitRewrite(treeTerm.AreaYearCorner());
        }
    }

    /// <summary>
    /// Passes the Content string to VisitCopy, with no check at construction.
    /// </summary>
    internal sealed class CopyType : Type, IContentType
    {
        private string content;

        public CopyType(string content)
        {
            Content = content;
        }

        public string Content
        {
            get
            {
                return content;
            }

            set
            {
                content = value;
            }
        }

        void IContentType.HandlerMethodIndex(IType indexing)
        {
            indexing?.VisitCopy(Content);
        }
    }
}
