/*
 * Converts between DateTime values and PDF date strings. ToPdfDate formats a date with invariant
 * culture and appends an offset built from GetUtcOffset plus any daylight shift in effect on that
 * date. FromPdfDate matches the text with a regular expression, builds the date from the captured
 * parts and shifts it by the captured offset. Because GetUtcOffset is virtual, a derived class can
 * replace the base offset that ToPdfDate uses.
 */
using System;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    internal class PdfDateConverter {
        private const string DatePattern = "(D:)?(?<year>\\d{4})(?<month>\\d{0,2})(?<day>\\d{0,2})(?<hour>\\d{0,2})(?<minute>\\d{0,2})(?<second>\\d{0,2})(?<relation>\\+|\\-|\\Z)?(?<off_hour>\\d{0,2})?('(?<off_min>\\d{0,2})')?";

        public virtual TimeSpan GetUtcOffset()
        {
            return TimeZoneInfo.Local.BaseUtcOffset;
        }

        public string ToPdfDate(DateTime value)
        {
            // Values whose Kind equals rdlfrk.ifhtmb(0) are first moved to local time; all others
            // are formatted as given.
            System.DateTime dateTime = (int)value.Kind == rdlfrk.ifhtmb(0) ? value.ToLocalTime() : value;
            // Base offset plus the daylight shift for this date. Example: a zone with base +01:00
            // and +02:00 in summer gives +02:00 for a summer date, and if GetUtcOffset is
            // overridden to return +05:00, the same date gets +06:00.
            System.TimeSpan timeSpan = GetUtcOffset() + (TimeZoneInfo.Local.GetUtcOffset(dateTime) - TimeZoneInfo.Local.BaseUtcOffset);
            string dateText = dateTime.ToString(rdlfrj.ifhtly(1689), System.Globalization.CultureInfo.InvariantCulture);
            string offsetText;
            string pdfDate;
            if (timeSpan.TotalMinutes == rdlfrk.ifhtme(1))
            {
                offsetText = rdlfrj.ifhtly(1908);
            }
            else
            {
                string sign = ((!(timeSpan.TotalMinutes >= rdlfrk.ifhtme(1))) ? rdlfrj.ifhtly(1910) : rdlfrj.ifhtly(1914));
                // Hours and Minutes are negative for a negative span, so Math.Abs strips them and
                // the sign is written separately: -05:30 yields the sign, 5 and 30.
                string hoursText = Math.Abs(timeSpan.Hours).ToString(rdlfrj.ifhtly(1859));
                string minutesText = Math.Abs(timeSpan.Minutes).ToString(rdlfrj.ifhtly(1859));
                string[] parts = new string[rdlfrk.ifhtmb(6)];
                parts[rdlfrk.ifhtmb(1)] = sign;
                parts[rdlfrk.ifhtmb(0)] = hoursText;
                parts[rdlfrk.ifhtmb(7)] = rdlfrj.ifhtly(1870);
                parts[rdlfrk.ifhtmb(12)] = minutesText;
                parts[rdlfrk.ifhtmb(9)] = rdlfrj.ifhtly(1870);
                offsetText = string.Concat(parts);
            }
            pdfDate = rdlfrj.ifhtly(1864) + dateText + offsetText;
            return pdfDate;
        }

        public DateTime FromPdfDate(string value)
        {
            Regex regex = new Regex(rdlfrj.ifhtly(1824));
            Match match = regex.Match(value);
            // Text the pattern cannot match raises a FormatException that includes the input.
            if (!match.Success)
            {
                throw new FormatException(rdlfrj.ifhtly(1129) + value + rdlfrj.ifhtly(1065));
            }
            // The year is mandatory and parsed strictly. The other parts fall back to 0 when
            // empty, except month and day, which fall back to 1 since 0 is not a valid month or day.
            int year = int.Parse(match.Groups[rdlfrj.ifhtly(1038)].Value);
            int.TryParse(match.Groups[rdlfrj.ifhtly(1266)].Value, out var month);
            int.TryParse(match.Groups[rdlfrj.ifhtly(1272)].Value, out var day);
            if (month == 0) month = 1;
            if (day == 0) day = 1;
            int.TryParse(match.Groups[rdlfrj.ifhtly(1252)].Value, out var hour);
            int.TryParse(match.Groups[rdlfrj.ifhtly(1249)].Value, out var minute);
            int.TryParse(match.Groups[rdlfrj.ifhtly(1256)].Value, out var second);
            int.TryParse(match.Groups[rdlfrj.ifhtly(1239)].Value, out var offsetHours);
            int.TryParse(match.Groups[rdlfrj.ifhtly(1240)].Value, out var offsetMinutes);
            string relation = match.Groups[rdlfrj.ifhtly(1216)].Value;
            // A captured month 13 or hour 25 makes this constructor throw
            // ArgumentOutOfRangeException. The result has Kind Unspecified.
            DateTime dateTime = new DateTime(year, month, day, hour, minute, second, System.Globalization.CultureInfo.InvariantCulture.Calendar);
            System.TimeSpan timeSpan;
            // One relation sign negates the captured offset and the other keeps it, while any
            // other relation, including none, adds nothing. For example, 12:00 with 2 captured
            // hours becomes 10:00 or 14:00 depending on the sign.
            if (relation == rdlfrj.ifhtly(1225))
            {
                timeSpan = new System.TimeSpan(offsetHours * -1, offsetMinutes * -1, rdlfrk.ifhtmb(1));
            }
            else if (relation == rdlfrj.ifhtly(1227))
            {
                timeSpan = new System.TimeSpan(offsetHours, offsetMinutes, rdlfrk.ifhtmb(1));
            }
            else
            {
                timeSpan = System.TimeSpan.Zero;
            }
            return dateTime + timeSpan;
        }
    }
}
