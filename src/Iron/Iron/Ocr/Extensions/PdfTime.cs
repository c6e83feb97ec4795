using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    // Custom PDF date-time formatting
    internal class PdfTime
    {
        // Regex pattern for parsing PDF date-time strings
        private const string PdfDateTimePattern = @"(D:)?(?<year>\d{4})(?<month>\d{0,2})(?<day>\d{0,2})(?<hour>\d{0,2})(?<minute>\d{0,2})(?<second>\d{0,2})(?<relation>\+|\-|\Z)?(?<off_hour>\d{0,2})?('(?<off_min>\d{0,2})'?)?";

        // Retrieve the system's local time zone offset
        public virtual TimeSpan GetLocalTimeOffset()
        {
            // The zone's standard offset; the daylight saving at the formatted date is added to it.
            return TimeZoneInfo.Local.BaseUtcOffset;
        }

        // Format DateTime to PDF date-time string
        public string CreateDateTimeValueString(DateTime dateTimeValue)
        {
            // Convert to local time if it's in UTC
            DateTime localTime = dateTimeValue.Kind == DateTimeKind.Utc
                ? dateTimeValue.ToLocalTime()
                : dateTimeValue;

            TimeSpan deltaTime = GetLocalTimeOffset() + (TimeZoneInfo.Local.GetUtcOffset(localTime) - TimeZoneInfo.Local.BaseUtcOffset);
            // The digits come from the invariant (Gregorian) calendar.
            string creationTime = localTime.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);

            // An offset of zero gives "Z". Otherwise the sign is taken from the total and both
            // parts are printed as absolute values, so +5:30 becomes "+05'30'" and -3:30 becomes
            // "-03'30'".
            string timeZoneDesignator = deltaTime.TotalMinutes == 0
                ? "Z"
                : $"{(deltaTime.TotalMinutes >= 0 ? '+' : '-')}{Math.Abs(deltaTime.Hours):00}'{Math.Abs(deltaTime.Minutes):00}'";

            return $"D:{creationTime}{timeZoneDesignator}";
        }

        // Parse PDF date-time string
        public DateTime ParseDateTimeValueString(string dateTimeValue)
        {
            // Only the year is required by the pattern. When a value holds just a year, a missing
            // month or day is taken as 1.
            var parser = new Regex(PdfDateTimePattern);
            var match = parser.Match(dateTimeValue);

            if (!match.Success)
            {
                throw new FormatException($"No valid PDF date-time pattern match in value {dateTimeValue}");
            }

            int year = int.Parse(match.Groups["year"].Value);
            int.TryParse(match.Groups["month"].Value, out int month);
            int.TryParse(match.Groups["day"].Value, out int day);
            int.TryParse(match.Groups["hour"].Value, out int hour);
            int.TryParse(match.Groups["minute"].Value, out int minute);
            int.TryParse(match.Groups["second"].Value, out int second);
            int.TryParse(match.Groups["off_hour"].Value, out int offHour);
            int.TryParse(match.Groups["off_min"].Value, out int offMinute);
            string timeRelation = match.Groups["relation"].Value;

            DateTime pdfTime = new DateTime(year, Math.Max(month, 1), Math.Max(day, 1), hour, minute, second);

            TimeSpan deltaTime;
            // The offset is subtracted from the clock time as read, giving UTC. With no sign, or with "Z", the time
            // is returned unchanged, and the result's Kind is always Unspecified.
            switch (timeRelation)
            {
                case "-":
                    deltaTime = new TimeSpan(-offHour, -offMinute, 0);
                    break;
                case "+":
                    deltaTime = new TimeSpan(offHour, offMinute, 0);
                    break;
                default:
                    deltaTime = TimeSpan.Zero;
                    break;
            }

            return pdfTime - deltaTime;
        }
    }
}
