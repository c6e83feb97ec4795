/*
 * Converts between DateTime and the PDF date string form D:YYYYMMDDHHmm followed by a zone offset.
 * Formatting takes the offset from the virtual GetTimeZoneOffset(DateTime), so a subclass can
 * supply a fixed zone. Parsing reads the fields with a regular expression and subtracts the offset
 * to reach UTC.
 */
using System;

namespace Iron.Ocr.Extensions
{
    internal class DateTimeConvertor
    {
        /// <summary>
        /// Only the four-digit year is required. Each later field takes up to two digits, the sign
        /// group may be +, - or the end of input, and the offset minutes may sit between
        /// apostrophes.
        /// </summary>
        private const string PdfDatePattern = @"(D:)?(?<year>\d{4})(?<month>\d{0,2})(?<day>\d{0,2})(?<hour>\d{0,2})(?<minute>\d{0,2})(?<second>\d{0,2})(?<relation>\+|\-|\Z)?(?<off_hour>\d{0,2})?('(?<off_min>\d{0,2})'?)?";

        [Obsolete("Use GetTimeZoneOffset(DateTime). This overload ignores DST and is no longer consulted by Convert.")]
        public virtual TimeSpan GetTimeZoneOffset() => TimeZoneInfo.Local.BaseUtcOffset;
        public virtual TimeSpan GetTimeZoneOffset(DateTime date) => TimeZoneInfo.Local.GetUtcOffset(date);

        public string DateTimeToPdfDateStr(DateTime dateVal)
        {
            // UTC input is shifted to local time because the offset written below is the local
            // zone's; Local and Unspecified values are used as they are.
            var date = dateVal.Kind == DateTimeKind.Utc
                ? dateVal.ToLocalTime()
                : dateVal;

            // Takes the offset that applies on this date, so daylight saving is included.
            var offSet = GetTimeZoneOffset(date);
            // Seconds are not written.
            string dateStr = date.ToString("yyyyMMddHHmm",
                System.Globalization.CultureInfo.InvariantCulture);

            string relationStr;

            if (offSet.TotalMinutes == 0)
            {
                relationStr = "Z"; // UTC
            }
            else
            {
                // For a negative offset both Hours and Minutes are negative, hence Math.Abs:
                // -03:30 becomes -03'30'.
                var relation = offSet.TotalMinutes >= 0 ? "+" : "-";
                var hour = Math.Abs(offSet.Hours).ToString("D2",
                    System.Globalization.CultureInfo.InvariantCulture);
                var min = Math.Abs(offSet.Minutes).ToString("D2",
                    System.Globalization.CultureInfo.InvariantCulture);
                relationStr = relation + hour + "'" + min + "'";
            }
            return "D:" + dateStr + relationStr;
        }

        /// <summary>
        /// Returns a UTC DateTime. Missing month, day, hour, minute or second fields parse as 0; a
        /// zero month or day is taken as 1.
        /// </summary>
        public DateTime PdfDateStrToDateTime(string pdfDateStr)
        {
            // The pattern is not anchored, so the first run of four digits anywhere in the string
            // starts the match; FormatException comes only when no such run exists.
            var regex = new System.Text.RegularExpressions.Regex(PdfDatePattern);

            var match = regex.Match(pdfDateStr);
            if (!match.Success)
            {
                throw new FormatException(@$"{pdfDateStr} 不是有效的PDF日期类型。");
            }

            var culture = System.Globalization.CultureInfo.InvariantCulture;

            int year = int.Parse(match.Groups["year"].Value, culture);
            int.TryParse(match.Groups["month"].Value, System.Globalization.NumberStyles.Integer, culture, out int month);
            int.TryParse(match.Groups["day"].Value, System.Globalization.NumberStyles.Integer, culture, out int day);
            int.TryParse(match.Groups["hour"].Value, System.Globalization.NumberStyles.Integer, culture, out int hour);
            int.TryParse(match.Groups["minute"].Value, System.Globalization.NumberStyles.Integer, culture, out int min);
            int.TryParse(match.Groups["second"].Value, System.Globalization.NumberStyles.Integer, culture, out int sec);
            var relationStr = match.Groups["relation"].Value;

            // Out-of-range values, such as month 13 or hour 25, make this constructor throw
            // ArgumentOutOfRangeException.
            var date = new DateTime(year, Math.Max(month, 1), Math.Max(day, 1), hour, min, sec);

            int.TryParse(match.Groups["off_hour"].Value, System.Globalization.NumberStyles.Integer, culture, out int offHour);
            int.TryParse(match.Groups["off_min"].Value, System.Globalization.NumberStyles.Integer, culture, out int offMinute);

            TimeSpan offSet;
            switch (relationStr)
            {
                case "-":
                    offSet = -new TimeSpan(offHour, offMinute, 0);
                    break;
                case "+":
                    offSet = new TimeSpan(offHour, offMinute, 0);
                    break;
                default:
                    offSet = TimeSpan.Zero;
                    break;
            }

            // Subtracting the offset turns local time into UTC: hour 12 with +05'30' gives 06:30
            // UTC, and hour 12 with -02 gives 14:00 UTC.
            return DateTime.SpecifyKind(date - offSet, DateTimeKind.Utc);
        }
    }
}
