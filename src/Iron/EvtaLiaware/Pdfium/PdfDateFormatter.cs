/*
 * Converts between DateTime values and PDF date strings of the form D:yyyyMMddHHmmss followed by
 * an offset such as +02'00'. Formatting writes local time with a derived offset, while parsing
 * shifts the parsed time by its offset to give UTC.
 */
using System;
using System.Text.RegularExpressions;

namespace EvtaLiaware.Pdfium
{
    internal class PdfDateFormatter
    {
        /// <summary>
        /// Virtual so the offset can be overridden; uses the base offset, and Convert adds the
        /// daylight saving in effect at the date.
        /// </summary>
        public virtual TimeSpan GetTimeZoneOffset()
        {
            return TimeZoneInfo.Local.BaseUtcOffset;
        }

        public string Convert(DateTime date)
        {
            // A UTC value is converted to local time; Local and Unspecified values are taken as
            // local already.
            var localDate = date.Kind == DateTimeKind.Utc ? date.ToLocalTime() : date;
            // Adds the daylight-saving difference at this date to the overridable base offset; for
            // a base of +01:00 during summer time this gives +02:00, written "+02'00'".
            var offset = GetTimeZoneOffset() + (TimeZoneInfo.Local.GetUtcOffset(localDate) - TimeZoneInfo.Local.BaseUtcOffset);
            var dateString = localDate.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
            // The sign comes from the total and the digits from the absolute parts, so -05:30
            // becomes "-05'30'"; zero becomes "Z00'00'".
            var offsetString = offset.TotalMinutes == 0d
                ? "Z00'00'"
                : (offset.TotalMinutes >= 0 ? "+" : "-")
                    + Math.Abs(offset.Hours).ToString("00") + "'"
                    + Math.Abs(offset.Minutes).ToString("00") + "'";

            return "D:" + dateString + offsetString;
        }

        /// <summary>
        /// Unanchored, and every part after the year may be empty, so any run of four digits
        /// matches. \Z here is the end-of-input anchor, so a trailing letter Z leaves relation
        /// empty and gives a zero offset.
        /// </summary>
        private const string REGEX_DATE = @"(D:)?(?<year>\d{4})(?<month>\d{0,2})(?<day>\d{0,2})(?<hour>\d{0,2})(?<minute>\d{0,2})(?<second>\d{0,2})(?<relation>\+|\-|\Z)?(?<off_hour>\d{0,2})?('(?<off_min>\d{0,2})'?)?";

        public DateTime Convert(string text)
        {
            var r = new Regex(REGEX_DATE);
            var m = r.Match(text);

            if (!m.Success)
            {
                throw new FormatException("Wrong date format '" + text + "'");
            }

            int year = int.Parse(m.Groups["year"].Value);

            // Empty groups fail TryParse and leave 0. Month and day then become 1 while the other
            // parts stay 0, and out-of-range values such as month 13 make the DateTime constructor
            // throw.
            int.TryParse(m.Groups["month"].Value, out int month);
            int.TryParse(m.Groups["day"].Value, out int day);
            int.TryParse(m.Groups["hour"].Value, out int hour);
            int.TryParse(m.Groups["minute"].Value, out int minute);
            int.TryParse(m.Groups["second"].Value, out int second);
            int.TryParse(m.Groups["off_hour"].Value, out int offheur);
            int.TryParse(m.Groups["off_min"].Value, out int offmin);

            if (month == 0) month = 1;
            if (day == 0) day = 1;

            var relation = m.Groups["relation"].Value;

            // Built in the Gregorian calendar, whatever the current culture.
            var dateBase = new DateTime(year, month, day, hour, minute, second);

            // The offset is subtracted: "+05'30'" at 10:00 gives 04:30.
            var offset = relation switch
            {
                "+" => new TimeSpan(-offheur, -offmin, 0),
                "-" => new TimeSpan(offheur, offmin, 0),
                _ => TimeSpan.Zero,
            };

            // Kind stays Unspecified even though the value is UTC.
            var result = dateBase + offset;

            return result;
        }
    }
}
