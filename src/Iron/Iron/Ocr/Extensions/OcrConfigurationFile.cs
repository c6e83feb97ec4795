/*
 * Converts drawing-library values into the sdrufm and sdrufo types, carries images through
 * Newtonsoft.Json as Base64 strings, scales doubles between measurement units, and maps integer
 * codes to strings. The extension classes keep no state: each call takes one value and returns a
 * new one, and RectangleExtension converts the rectangle's units before it copies the bounds.
 * AnyBitmapConverter's write and read halves mirror each other over JPEG bytes, so a serialized
 * image comes back as an AnyBitmap built from those JPEG bytes. Dot keeps its lookup table in a
 * static field that only its constructor fills, so a Dot must be constructed before any lookup.
 */
using System;

namespace Iron.Ocr.Extensions
{
    /// <summary>
    /// Extension method that turns a drawing color into an sdrufm by copying its channels.
    /// </summary>
    internal static class ColorExtension
    {
        /// <summary>
        /// The channels go to the sdrufm constructor in R, G, B, A order, so that constructor's
        /// parameter order must match this order.
        /// </summary>
        internal static sdrufm AsLicenseColor(this EvtaLiaware.Drawing.Color drawingColor)
        {
            return new sdrufm(drawingColor.R, drawingColor.G, drawingColor.B, drawingColor.A);
        }
    }

    /// <summary>
    /// Extension method that turns a drawing rectangle into an sdrufo after a unit conversion.
    /// </summary>
    internal static class RectangleExtension
    {
        /// <summary>
        /// A null rectangle gives null rather than an exception, so callers must handle a null
        /// result.
        /// </summary>
        internal static sdrufo AsLicenseRectangle(this EvtaLiaware.Drawing.Rectangle drawingRectangle)
        {
            if (drawingRectangle is null) return null;
            // ConvertTo returns a new rectangle in the target unit, built from the cast unit value
            // and the second argument. Its bounds, not the input's, are copied into the result.
            var drawingRectanglePixel = drawingRectangle?.ConvertTo((EvtaLiaware.Drawing.MeasurementUnits)sdruhn.aaxlig(4), sdruhn.aaxlig(1133));
            // Position and size are passed in X, Y, Width, Height order, taken from the converted
            // rectangle.
            return new sdrufo(drawingRectanglePixel.X, drawingRectanglePixel.Y, drawingRectanglePixel.Width, drawingRectanglePixel.Height);
        }
    }

    /// <summary>
    /// Lets Newtonsoft.Json store any IAnyImage as a single JSON string value instead of an object
    /// with properties.
    /// </summary>
    internal class AnyBitmapConverter : Newtonsoft.Json.JsonConverter<EvtaLiaware.IAnyImage>
    {
        /// <summary>
        /// The image is encoded as JPEG whatever its source format, so the stored string always
        /// holds JPEG bytes.
        /// </summary>
        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, EvtaLiaware.IAnyImage value, Newtonsoft.Json.JsonSerializer serializer)
        {
            var bytes = value.ExportBytesAsJpg();

            // Base64 turns the binary JPEG bytes into text that fits in a JSON string, and
            // ReadJson depends on that encoding.
            var data = Convert.ToBase64String(bytes);
            writer.WriteValue(data);
        }

        /// <summary>
        /// existingValue and hasExistingValue are ignored, so deserializing always creates a new
        /// AnyBitmap rather than filling in an existing image.
        /// </summary>
        public override EvtaLiaware.IAnyImage ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, EvtaLiaware.IAnyImage existingValue, bool hasExistingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            // The current token must be a string. Any other token type makes this cast throw
            // InvalidCastException. A null token yields null, and Convert.FromBase64String then
            // throws ArgumentNullException.
            var data = (string)reader.Value;
            // Text that is not valid Base64 makes Convert.FromBase64String throw FormatException,
            // so a malformed value stops deserialization here.
            var bytes = Convert.FromBase64String(data);
            // The result is always an AnyBitmap, even when the serialized value was another
            // IAnyImage type. The image's concrete type is therefore not kept through a round
            // trip.
            return new EvtaLiaware.Drawing.AnyBitmap(bytes);
        }
    }

    /// <summary>
    /// Extension methods on double that scale a value between units, each by a factor from
    /// sdruhn.aaxlij.
    /// </summary>
    internal static class MeasurementExtensions
    {
        /// <summary>
        /// Equals 1/72, about 0.013889 inches per point, since 72 points make one inch.
        /// </summary>
        private const double INCHESPERPOINT = 0.0138888888746798;
        /// <summary>
        /// Equals 72 / 25.4, about 2.8346 points per millimetre, since one inch is 25.4 mm and
        /// holds 72 points.
        /// </summary>
        private const double POINTSPERMM = 2.8346456693;

        /// <summary>
        /// The result is proportional to both the input and dpi. For example, doubling dpi from 150
        /// to 300 doubles the result for the same widthPixels. A dpi of zero always gives zero.
        /// </summary>
        internal static double ToMillimeter(this double widthPixels, int dpi)
        {
            // The factor and dpi are multiplied in, so the result grows with dpi rather than
            // shrinking.
            var result = widthPixels * sdruhn.aaxlij(37) * dpi;
            return result;
        }

        /// <summary>
        /// Multiplies by the same factor that ToInch divides by, so the two methods undo each other
        /// apart from floating-point rounding.
        /// </summary>
        internal static double ToPoint(this double inches)
        {
            // Zero maps to zero, and the sign of the input is kept.
            return inches * sdruhn.aaxlij(38);
        }

        /// <summary>
        /// The inverse of ToPoint: ToInch(ToPoint(x)) gives back x up to rounding, because both use
        /// sdruhn.aaxlij(38).
        /// </summary>
        internal static double ToInch(this double points)
        {
            // If the factor were zero this division would give infinity or NaN instead of
            // throwing, since double division does not raise on zero.
            return points / sdruhn.aaxlij(38);
        }
    }

    /// <summary>
    /// Looks up a string for an integer code in a table built when a Dot is constructed.
    /// </summary>
    internal class Dot
    {
        /// <summary>
        /// This field is static but is assigned in the instance constructor. It is shared by every
        /// Dot and stays null until the first Dot is created.
        /// </summary>
        private static System.Collections.Generic.Dictionary<int, string> OcrWordErrorCode;

        /// <summary>
        /// Each construction builds a new dictionary and replaces the shared one, so creating more
        /// Dots rebuilds the same table again.
        /// </summary>
        internal Dot()
        {
            // The collection initializer calls Add for each pair. Two entries with the same key
            // would make the constructor throw ArgumentException, so every key must be unique.
            OcrWordErrorCode = new System.Collections.Generic.Dictionary<int, string>()
			{
				{ sdruhn.aaxlig(1), sdruhm.aaxlid(52687) },
				{ sdruhn.aaxlig(4), sdruhm.aaxlid(52672) },
				{ sdruhn.aaxlig(6), sdruhm.aaxlid(52718) },
				{ sdruhn.aaxlig(8), sdruhm.aaxlid(52710) },
				{ sdruhn.aaxlig(15), sdruhm.aaxlid(52720) },
				{ sdruhn.aaxlig(9), sdruhm.aaxlid(52637) },
				{ sdruhn.aaxlig(24), sdruhm.aaxlid(52630) },
				{ sdruhn.aaxlig(10), sdruhm.aaxlid(52671) },
				{ sdruhn.aaxlig(27), sdruhm.aaxlid(52545) },
				{ sdruhn.aaxlig(28), sdruhm.aaxlid(52587) },
				{ sdruhn.aaxlig(29), sdruhm.aaxlid(52584) },
				{ sdruhn.aaxlig(30), sdruhm.aaxlid(52594) },
				{ sdruhn.aaxlig(31), sdruhm.aaxlid(52481) },
				{ sdruhn.aaxlig(32), sdruhm.aaxlid(52510) },
				{ sdruhn.aaxlig(33), sdruhm.aaxlid(52500) },
				{ sdruhn.aaxlig(34), sdruhm.aaxlid(52497) },
				{ sdruhn.aaxlig(35), sdruhm.aaxlid(52512) },
				{ sdruhn.aaxlig(36), sdruhm.aaxlid(52952) },
				{ sdruhn.aaxlig(37), sdruhm.aaxlid(52975) },
				{ sdruhn.aaxlig(26), sdruhm.aaxlid(52870) },
				{ sdruhn.aaxlig(39), sdruhm.aaxlid(52867) },
				{ sdruhn.aaxlig(40), sdruhm.aaxlid(52900) },
				{ sdruhn.aaxlig(41), sdruhm.aaxlid(52924) },
				{ sdruhn.aaxlig(42), sdruhm.aaxlid(52919) },
				{ sdruhn.aaxlig(38), sdruhm.aaxlid(52806) },
				{ sdruhn.aaxlig(44), sdruhm.aaxlid(52828) },
				{ sdruhn.aaxlig(45), sdruhm.aaxlid(52833) },
				{ sdruhn.aaxlig(46), sdruhm.aaxlid(52749) },
				{ sdruhn.aaxlig(47), sdruhm.aaxlid(52739) },
				{ sdruhn.aaxlig(43), sdruhm.aaxlid(52765) },
				{ sdruhn.aaxlig(136), sdruhm.aaxlid(52769) },
				{ sdruhn.aaxlig(64), sdruhm.aaxlid(53191) },
				{ sdruhn.aaxlig(555), sdruhm.aaxlid(53221) },
				{ sdruhn.aaxlig(152), sdruhm.aaxlid(53137) },
				{ sdruhn.aaxlig(1039), sdruhm.aaxlid(53049) },
				{ sdruhn.aaxlig(619), sdruhm.aaxlid(53043) },
				{ sdruhn.aaxlig(1134), sdruhm.aaxlid(51402) },
				{ sdruhn.aaxlig(830), sdruhm.aaxlid(51421) },
				{ sdruhn.aaxlig(153), sdruhm.aaxlid(51437) },
				{ sdruhn.aaxlig(171), sdruhm.aaxlid(51426) },
				{ sdruhn.aaxlig(608), sdruhm.aaxlid(51442) },
				{ sdruhn.aaxlig(50), sdruhm.aaxlid(51334) },
				{ sdruhn.aaxlig(1135), sdruhm.aaxlid(51350) },
				{ sdruhn.aaxlig(86), sdruhm.aaxlid(51303) },
				{ sdruhn.aaxlig(20), sdruhm.aaxlid(51297) },
				{ sdruhn.aaxlig(14), sdruhm.aaxlid(51317) },
				{ sdruhn.aaxlig(1117), sdruhm.aaxlid(51252) },
				{ sdruhn.aaxlig(88), sdruhm.aaxlid(51650) },
				{ sdruhn.aaxlig(90), sdruhm.aaxlid(51665) },
				{ sdruhn.aaxlig(91), sdruhm.aaxlid(51691) },
				{ sdruhn.aaxlig(92), sdruhm.aaxlid(51706) },
				{ sdruhn.aaxlig(94), sdruhm.aaxlid(51620) },
				{ sdruhn.aaxlig(96), sdruhm.aaxlid(51643) },
				{ sdruhn.aaxlig(82), sdruhm.aaxlid(51564) },
				{ sdruhn.aaxlig(99), sdruhm.aaxlid(51583) },
				{ sdruhn.aaxlig(101), sdruhm.aaxlid(51570) },
				{ sdruhn.aaxlig(72), sdruhm.aaxlid(51487) },
				{ sdruhn.aaxlig(1136), sdruhm.aaxlid(51500) },
				{ sdruhn.aaxlig(997), sdruhm.aaxlid(51518) },
				{ sdruhn.aaxlig(87), sdruhm.aaxlid(51504) },
				{ sdruhn.aaxlig(106), sdruhm.aaxlid(51906) },
				{ sdruhn.aaxlig(107), sdruhm.aaxlid(51924) },
				{ sdruhn.aaxlig(108), sdruhm.aaxlid(51941) },
				{ sdruhn.aaxlig(65), sdruhm.aaxlid(51958) },
				{ sdruhn.aaxlig(95), sdruhm.aaxlid(51847) },
				{ sdruhn.aaxlig(102), sdruhm.aaxlid(51864) },
				{ sdruhn.aaxlig(127), sdruhm.aaxlid(51882) },
				{ sdruhn.aaxlig(128), sdruhm.aaxlid(51900) },
				{ sdruhn.aaxlig(93), sdruhm.aaxlid(51888) },
				{ sdruhn.aaxlig(129), sdruhm.aaxlid(51780) },
				{ sdruhn.aaxlig(98), sdruhm.aaxlid(51718) },
				{ sdruhn.aaxlig(628), sdruhm.aaxlid(51712) },
				{ sdruhn.aaxlig(49), sdruhm.aaxlid(51738) },
				{ sdruhn.aaxlig(620), sdruhm.aaxlid(52181) },
				{ sdruhn.aaxlig(613), sdruhm.aaxlid(52115) },
				{ sdruhn.aaxlig(1084), sdruhm.aaxlid(52078) },
				{ sdruhn.aaxlig(51), sdruhm.aaxlid(52010) },
				{ sdruhn.aaxlig(650), sdruhm.aaxlid(54507) },
				{ sdruhn.aaxlig(89), sdruhm.aaxlid(54443) },
				{ sdruhn.aaxlig(85), sdruhm.aaxlid(54379) },
				{ sdruhn.aaxlig(103), sdruhm.aaxlid(54312) },
				{ sdruhn.aaxlig(1099), sdruhm.aaxlid(54738) },
				{ sdruhn.aaxlig(97), sdruhm.aaxlid(54764) },
				{ sdruhn.aaxlig(100), sdruhm.aaxlid(54620) },
				{ sdruhn.aaxlig(559), sdruhm.aaxlid(54534) },
				{ sdruhn.aaxlig(590), sdruhm.aaxlid(54576) },
				{ sdruhn.aaxlig(573), sdruhm.aaxlid(55034) },
				{ sdruhn.aaxlig(84), sdruhm.aaxlid(54868) },
				{ sdruhn.aaxlig(1137), sdruhm.aaxlid(54814) },
				{ sdruhn.aaxlig(16), sdruhm.aaxlid(54808) },
				{ sdruhn.aaxlig(1138), sdruhm.aaxlid(54802) },
				{ sdruhn.aaxlig(13), sdruhm.aaxlid(54828) },
				{ sdruhn.aaxlig(1139), sdruhm.aaxlid(54822) },
				{ sdruhn.aaxlig(584), sdruhm.aaxlid(54816) },
				{ sdruhn.aaxlig(1106), sdruhm.aaxlid(54842) },
				{ sdruhn.aaxlig(1133), sdruhm.aaxlid(54836) },
				{ sdruhn.aaxlig(1140), sdruhm.aaxlid(55246) },
				{ sdruhn.aaxlig(629), sdruhm.aaxlid(55240) },
				{ sdruhn.aaxlig(564), sdruhm.aaxlid(55234) },
				{ sdruhn.aaxlig(71), sdruhm.aaxlid(55260) },
				{ sdruhn.aaxlig(897), sdruhm.aaxlid(55254) },
				{ sdruhn.aaxlig(1141), sdruhm.aaxlid(55248) },
				{ sdruhn.aaxlig(293), sdruhm.aaxlid(55274) },
				{ sdruhn.aaxlig(11), sdruhm.aaxlid(55268) },
				{ sdruhn.aaxlig(104), sdruhm.aaxlid(55294) },
				{ sdruhn.aaxlig(105), sdruhm.aaxlid(55288) },
				{ sdruhn.aaxlig(646), sdruhm.aaxlid(55282) },
				{ sdruhn.aaxlig(568), sdruhm.aaxlid(55180) },
				{ sdruhn.aaxlig(949), sdruhm.aaxlid(55174) },
				{ sdruhn.aaxlig(1142), sdruhm.aaxlid(55168) },
				{ sdruhn.aaxlig(1143), sdruhm.aaxlid(55194) },
				{ sdruhn.aaxlig(1052), sdruhm.aaxlid(55188) },
				{ sdruhn.aaxlig(630), sdruhm.aaxlid(55214) },
				{ sdruhn.aaxlig(655), sdruhm.aaxlid(55208) },
				{ sdruhn.aaxlig(1144), sdruhm.aaxlid(55202) },
				{ sdruhn.aaxlig(603), sdruhm.aaxlid(55228) },
				{ sdruhn.aaxlig(1079), sdruhm.aaxlid(55222) },
				{ sdruhn.aaxlig(902), sdruhm.aaxlid(55216) },
				{ sdruhn.aaxlig(1145), sdruhm.aaxlid(55114) },
				{ sdruhn.aaxlig(769), sdruhm.aaxlid(55108) },
				{ sdruhn.aaxlig(1146), sdruhm.aaxlid(55134) },
				{ sdruhn.aaxlig(1028), sdruhm.aaxlid(55128) },
				{ sdruhn.aaxlig(1071), sdruhm.aaxlid(55122) },
				{ sdruhn.aaxlig(1147), sdruhm.aaxlid(55148) },
				{ sdruhn.aaxlig(83), sdruhm.aaxlid(55142) },
				{ sdruhn.aaxlig(591), sdruhm.aaxlid(55136) },
				{ sdruhn.aaxlig(1075), sdruhm.aaxlid(55162) },
				{ sdruhn.aaxlig(66), sdruhm.aaxlid(55156) },
				{ sdruhn.aaxlig(175), sdruhm.aaxlid(55054) },
				{ sdruhn.aaxlig(144), sdruhm.aaxlid(55048) },
				{ sdruhn.aaxlig(1148), sdruhm.aaxlid(55042) },
				{ sdruhn.aaxlig(1064), sdruhm.aaxlid(55068) },
				{ sdruhn.aaxlig(1149), sdruhm.aaxlid(55062) },
				{ sdruhn.aaxlig(641), sdruhm.aaxlid(55056) },
				{ sdruhn.aaxlig(22), sdruhm.aaxlid(55082) },
				{ sdruhn.aaxlig(1150), sdruhm.aaxlid(55076) },
				{ sdruhn.aaxlig(528), sdruhm.aaxlid(55102) },
				{ sdruhn.aaxlig(846), sdruhm.aaxlid(55096) },
				{ sdruhn.aaxlig(1151), sdruhm.aaxlid(55090) },
				{ sdruhn.aaxlig(1152), sdruhm.aaxlid(53452) },
				{ sdruhn.aaxlig(1153), sdruhm.aaxlid(53446) },
				{ sdruhn.aaxlig(190), sdruhm.aaxlid(53440) },
				{ sdruhn.aaxlig(185), sdruhm.aaxlid(53466) },
				{ sdruhn.aaxlig(560), sdruhm.aaxlid(53460) },
				{ sdruhn.aaxlig(1154), sdruhm.aaxlid(53486) },
				{ sdruhn.aaxlig(919), sdruhm.aaxlid(53480) },
				{ sdruhn.aaxlig(1155), sdruhm.aaxlid(53474) },
				{ sdruhn.aaxlig(1056), sdruhm.aaxlid(53500) },
				{ sdruhn.aaxlig(1156), sdruhm.aaxlid(53494) },
				{ sdruhn.aaxlig(724), sdruhm.aaxlid(53488) },
				{ sdruhn.aaxlig(1157), sdruhm.aaxlid(53386) },
				{ sdruhn.aaxlig(827), sdruhm.aaxlid(53380) },
				{ sdruhn.aaxlig(1158), sdruhm.aaxlid(53406) },
				{ sdruhn.aaxlig(654), sdruhm.aaxlid(53400) },
				{ sdruhn.aaxlig(1159), sdruhm.aaxlid(53394) },
				{ sdruhn.aaxlig(624), sdruhm.aaxlid(53420) },
				{ sdruhn.aaxlig(1160), sdruhm.aaxlid(53414) },
				{ sdruhn.aaxlig(1161), sdruhm.aaxlid(53408) },
				{ sdruhn.aaxlig(614), sdruhm.aaxlid(53434) },
				{ sdruhn.aaxlig(1162), sdruhm.aaxlid(53428) },
				{ sdruhn.aaxlig(1163), sdruhm.aaxlid(53326) },
				{ sdruhn.aaxlig(1164), sdruhm.aaxlid(53320) },
				{ sdruhn.aaxlig(1165), sdruhm.aaxlid(53314) },
				{ sdruhn.aaxlig(375), sdruhm.aaxlid(53340) },
				{ sdruhn.aaxlig(585), sdruhm.aaxlid(53334) },
				{ sdruhn.aaxlig(1166), sdruhm.aaxlid(53328) },
				{ sdruhn.aaxlig(889), sdruhm.aaxlid(53354) },
				{ sdruhn.aaxlig(1167), sdruhm.aaxlid(53348) },
				{ sdruhn.aaxlig(387), sdruhm.aaxlid(53374) },
				{ sdruhn.aaxlig(141), sdruhm.aaxlid(53368) },
				{ sdruhn.aaxlig(867), sdruhm.aaxlid(53362) },
				{ sdruhn.aaxlig(1168), sdruhm.aaxlid(53260) },
				{ sdruhn.aaxlig(1169), sdruhm.aaxlid(53254) },
				{ sdruhn.aaxlig(580), sdruhm.aaxlid(53248) },
				{ sdruhn.aaxlig(143), sdruhm.aaxlid(53274) },
				{ sdruhn.aaxlig(884), sdruhm.aaxlid(53268) },
				{ sdruhn.aaxlig(1170), sdruhm.aaxlid(53294) },
				{ sdruhn.aaxlig(595), sdruhm.aaxlid(53288) },
				{ sdruhn.aaxlig(1171), sdruhm.aaxlid(53282) },
				{ sdruhn.aaxlig(17), sdruhm.aaxlid(53308) },
				{ sdruhn.aaxlig(615), sdruhm.aaxlid(53302) },
				{ sdruhn.aaxlig(1172), sdruhm.aaxlid(53296) },
				{ sdruhn.aaxlig(1095), sdruhm.aaxlid(53706) },
				{ sdruhn.aaxlig(1173), sdruhm.aaxlid(53700) },
				{ sdruhn.aaxlig(1174), sdruhm.aaxlid(53726) },
				{ sdruhn.aaxlig(569), sdruhm.aaxlid(53720) },
				{ sdruhn.aaxlig(586), sdruhm.aaxlid(53714) },
				{ sdruhn.aaxlig(1175), sdruhm.aaxlid(53740) },
				{ sdruhn.aaxlig(1176), sdruhm.aaxlid(53734) },
				{ sdruhn.aaxlig(246), sdruhm.aaxlid(53728) },
				{ sdruhn.aaxlig(1177), sdruhm.aaxlid(53754) },
				{ sdruhn.aaxlig(1178), sdruhm.aaxlid(53748) },
				{ sdruhn.aaxlig(609), sdruhm.aaxlid(53646) },
				{ sdruhn.aaxlig(840), sdruhm.aaxlid(53640) },
				{ sdruhn.aaxlig(1179), sdruhm.aaxlid(53634) },
				{ sdruhn.aaxlig(1180), sdruhm.aaxlid(53660) },
				{ sdruhn.aaxlig(1181), sdruhm.aaxlid(53654) },
				{ sdruhn.aaxlig(1182), sdruhm.aaxlid(53648) },
				{ sdruhn.aaxlig(1080), sdruhm.aaxlid(53674) },
				{ sdruhn.aaxlig(48), sdruhm.aaxlid(53668) },
				{ sdruhn.aaxlig(1183), sdruhm.aaxlid(53694) },
				{ sdruhn.aaxlig(822), sdruhm.aaxlid(53688) },
				{ sdruhn.aaxlig(488), sdruhm.aaxlid(53682) },
				{ sdruhn.aaxlig(1184), sdruhm.aaxlid(53580) },
				{ sdruhn.aaxlig(551), sdruhm.aaxlid(53574) },
				{ sdruhn.aaxlig(213), sdruhm.aaxlid(53568) },
				{ sdruhn.aaxlig(1185), sdruhm.aaxlid(53594) },
				{ sdruhn.aaxlig(1186), sdruhm.aaxlid(53588) },
				{ sdruhn.aaxlig(1187), sdruhm.aaxlid(53614) },
				{ sdruhn.aaxlig(142), sdruhm.aaxlid(53608) },
				{ sdruhn.aaxlig(194), sdruhm.aaxlid(53602) },
				{ sdruhn.aaxlig(1188), sdruhm.aaxlid(53628) },
				{ sdruhn.aaxlig(1189), sdruhm.aaxlid(53622) },
				{ sdruhn.aaxlig(1190), sdruhm.aaxlid(53616) },
				{ sdruhn.aaxlig(1191), sdruhm.aaxlid(53514) },
				{ sdruhn.aaxlig(1192), sdruhm.aaxlid(53508) },
				{ sdruhn.aaxlig(1193), sdruhm.aaxlid(53534) },
				{ sdruhn.aaxlig(1194), sdruhm.aaxlid(53528) },
				{ sdruhn.aaxlig(1195), sdruhm.aaxlid(53522) },
				{ sdruhn.aaxlig(1196), sdruhm.aaxlid(53548) },
				{ sdruhn.aaxlig(1197), sdruhm.aaxlid(53542) },
				{ sdruhn.aaxlig(453), sdruhm.aaxlid(53536) },
				{ sdruhn.aaxlig(517), sdruhm.aaxlid(53562) },
				{ sdruhn.aaxlig(1103), sdruhm.aaxlid(53556) },
				{ sdruhn.aaxlig(23), sdruhm.aaxlid(53966) },
				{ sdruhn.aaxlig(427), sdruhm.aaxlid(53960) },
				{ sdruhn.aaxlig(823), sdruhm.aaxlid(53954) },
				{ sdruhn.aaxlig(342), sdruhm.aaxlid(53980) },
				{ sdruhn.aaxlig(483), sdruhm.aaxlid(53974) },
				{ sdruhn.aaxlig(1198), sdruhm.aaxlid(53968) },
				{ sdruhn.aaxlig(118), sdruhm.aaxlid(53994) },
				{ sdruhn.aaxlig(119), sdruhm.aaxlid(53988) },
				{ sdruhn.aaxlig(120), sdruhm.aaxlid(54014) },
				{ sdruhn.aaxlig(124), sdruhm.aaxlid(54008) },
				{ sdruhn.aaxlig(125), sdruhm.aaxlid(54002) },
				{ sdruhn.aaxlig(126), sdruhm.aaxlid(53900) },
				{ sdruhn.aaxlig(1199), sdruhm.aaxlid(53894) },
				{ sdruhn.aaxlig(298), sdruhm.aaxlid(53888) },
				{ sdruhn.aaxlig(1200), sdruhm.aaxlid(53914) },
				{ sdruhn.aaxlig(115), sdruhm.aaxlid(53908) },
				{ sdruhn.aaxlig(116), sdruhm.aaxlid(53934) },
				{ sdruhn.aaxlig(117), sdruhm.aaxlid(53928) },
				{ sdruhn.aaxlig(121), sdruhm.aaxlid(53922) },
				{ sdruhn.aaxlig(122), sdruhm.aaxlid(53948) },
				{ sdruhn.aaxlig(123), sdruhm.aaxlid(53942) },
				{ sdruhn.aaxlig(1201), sdruhm.aaxlid(53936) },
				{ sdruhn.aaxlig(703), sdruhm.aaxlid(53834) },
				{ sdruhn.aaxlig(413), sdruhm.aaxlid(53828) },
				{ sdruhn.aaxlig(1202), sdruhm.aaxlid(53854) },
				{ sdruhn.aaxlig(666), sdruhm.aaxlid(53848) },
				{ sdruhn.aaxlig(1203), sdruhm.aaxlid(53842) },
				{ sdruhn.aaxlig(1204), sdruhm.aaxlid(53868) },
				{ sdruhn.aaxlig(1205), sdruhm.aaxlid(53862) },
				{ sdruhn.aaxlig(62), sdruhm.aaxlid(53856) },
				{ sdruhn.aaxlig(59), sdruhm.aaxlid(53882) },
				{ sdruhn.aaxlig(52), sdruhm.aaxlid(53876) },
				{ sdruhn.aaxlig(53), sdruhm.aaxlid(53774) },
				{ sdruhn.aaxlig(251), sdruhm.aaxlid(53768) },
				{ sdruhn.aaxlig(302), sdruhm.aaxlid(53762) }
			};
        }

        /// <summary>
        /// Returns the string stored for Error. The lookup uses the dictionary indexer, so there is
        /// no fallback value for a code that is not in the table.
        /// </summary>
        internal string OcrWordErrorCodePublicFriendlyName(int Error)
        {
            // An unknown code throws KeyNotFoundException. Calling this before any Dot has been
            // constructed throws NullReferenceException, because the shared table is still null.
            return OcrWordErrorCode[Error];
        }
    }
}
