/*
 * Formats a DateTime as text carrying a UTC offset, and parses such text back into a DateTime
 * shifted to UTC. spcenf writes local time followed by an offset part whose base comes from the
 * overridable spcenh. spceng reads the date fields and an optional offset through a regular
 * expression.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions
{
    internal class xjirqx
    {
        /// <summary>
        /// Virtual so a subclass can supply another base offset; spcenf still adds the local
        /// daylight-saving difference on top of it.
        /// </summary>
        public virtual TimeSpan spcenh() { return TimeZoneInfo.Local.BaseUtcOffset; }
        public string spcenf(DateTime date)
        {
            string relation;
            // UTC input is converted to local time; Local and Unspecified values are used
            // unchanged.
            DateTime cli = (date.Kind == DateTimeKind.Utc) ? date.ToLocalTime() : date;
            // The bracket is the daylight-saving delta for that date: a zone with base offset
            // +1:00 that is at +2:00 in summer gives spcenh() + 1:00.
            TimeSpan offset = spcenh() + (TimeZoneInfo.Local.GetUtcOffset(cli) - TimeZoneInfo.Local.BaseUtcOffset);
            string time = cli.ToString(xjirwl.pdciqh(63559), CultureInfo.InvariantCulture);

            if (offset.TotalMinutes == xjirwm.pdciqn(1))
            {
                relation = xjirwl.pdciqh(63580);
            }
            else
            {
                string sign = (offset.TotalMinutes >= xjirwm.pdciqn(1)) ? xjirwl.pdciqh(63532) : xjirwl.pdciqh(63582);
                // Hours and Minutes of a negative TimeSpan are both negative, hence Math.Abs:
                // -5:30 yields 5 and 30, with the sign coming from the string chosen above.
                string pp = Math.Abs(offset.Hours).ToString(xjirwl.pdciqh(63534));
                string qq = Math.Abs(offset.Minutes).ToString(xjirwl.pdciqh(63534));
                relation = sign + pp + xjirwl.pdciqh(63543) + qq + xjirwl.pdciqh(63543);
            }

            var str = xjirwl.pdciqh(63545) + time + relation;

            return str;
        }
        private const string DatePattern = "(D:)?(?<year>\\d{4})(?<month>\\d{0,2})(?<day>\\d{0,2})(?<hour>\\d{0,2})(?<minute>\\d{0,2})(?<second>\\d{0,2})(?<relation>\\+|\\-|\\Z)?(?<off_hour>\\d{0,2})?('(?<off_min>\\d{0,2})')?";
        public DateTime spceng(string text)
        {
            Regex re = new Regex(xjirwl.pdciqh(63496));
            System.Text.RegularExpressions.Match m = re.Match(text);
            if (!m.Success) throw new FormatException(xjirwl.pdciqh(63866) + text + xjirwl.pdciqh(63838));

            // int.Parse throws on an empty or non-numeric year, whereas the other fields fall back
            // to 0 through TryParse.
            int year = int.Parse(m.Groups[xjirwl.pdciqh(63800)].Value);
            int month; int.TryParse(m.Groups[xjirwl.pdciqh(63747)].Value, out month);
            int day; int.TryParse(m.Groups[xjirwl.pdciqh(63753)].Value, out day);
            int hour; int.TryParse(m.Groups[xjirwl.pdciqh(63763)].Value, out hour);
            int minute; int.TryParse(m.Groups[xjirwl.pdciqh(63768)].Value, out minute);
            int second; int.TryParse(m.Groups[xjirwl.pdciqh(65253)].Value, out second);
            int offHour; int.TryParse(m.Groups[xjirwl.pdciqh(65260)].Value, out offHour);
            int offMin; int.TryParse(m.Groups[xjirwl.pdciqh(65275)].Value, out offMin);
            string relation = m.Groups[xjirwl.pdciqh(65225)].Value;

            // A missing month or day becomes 1, so text holding only a year parses to January 1 of
            // that year; values the constructor rejects, such as month 13, throw
            // ArgumentOutOfRangeException.
            if (month == 0) month = 1;
            if (day == 0) day = 1;

            var dateTime = new DateTime(year, month, day, hour, minute, second, CultureInfo.InvariantCulture.Calendar);

            // For a negative offset both hours and minutes are negated.
            TimeSpan offsetTs =
                (relation == xjirwl.pdciqh(65234)) ? new TimeSpan(offHour * -1, offMin * -1, xjirwm.pdciqk(0)) :
                    (relation == xjirwl.pdciqh(65242)) ? new TimeSpan(offHour, offMin, xjirwm.pdciqk(0)) :
                    TimeSpan.Zero;

            var relationTs = offsetTs;
            // The result has Kind Unspecified, and the offset is subtracted from the parsed time
            // so the result is in UTC.
            var result = dateTime - relationTs;
            return result;
        }
    }
}
