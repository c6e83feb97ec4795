/*
 * Converts between DateTime values and PDF date strings. ToPdfDate writes the local clock time
 * followed by an offset part computed from GetUtcOffset plus the date's daylight-saving shift.
 * FromPdfDate matches a regular expression with named groups, defaults missing parts, and shifts
 * the clock time by the parsed offset. The DateTime it returns has Kind Unspecified.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Iron.Ocr.Extensions;

internal class PdfDateConverter
{
	/// <summary>
	/// A four-digit year is required, and each later field takes zero to two digits. A sign or end
	/// of input may follow, then optional offset hours and minutes in single quotes.
	/// </summary>
	private const string PdfDatePattern = "(D:)?(?<year>\\d{4})(?<month>\\d{0,2})(?<day>\\d{0,2})(?<hour>\\d{0,2})(?<minute>\\d{0,2})(?<second>\\d{0,2})(?<relation>\\+|\\-|\\Z)?(?<off_hour>\\d{0,2})?('(?<off_min>\\d{0,2})')?";

	/// <summary>
	/// Virtual so a subclass can supply a fixed offset. BaseUtcOffset ignores daylight saving, so
	/// ToPdfDate adds the date's daylight-saving difference to it.
	/// </summary>
	public virtual TimeSpan GetUtcOffset()
	{
		return TimeZoneInfo.Local.BaseUtcOffset;
	}

	public string ToPdfDate(DateTime date)
	{
		// UTC input is converted to local time first, so the written digits and the offset refer
		// to the same zone. Local and Unspecified values are written unchanged.
		DateTime localDate = ((date.Kind == DateTimeKind.Utc) ? date.ToLocalTime() : date);
		// For example, with a base offset of +1h on a summer date, GetUtcOffset(localDate) gives
		// +2h, so the shift is +1h and the offset is +1h plus +1h, which is +2h. A subclass
		// returning a fixed F gets F plus the same shift.
		TimeSpan offset = GetUtcOffset() + (TimeZoneInfo.Local.GetUtcOffset(localDate) - TimeZoneInfo.Local.BaseUtcOffset);
		string datePart = localDate.ToString(ojvtzh.wdvcvz(57692), CultureInfo.InvariantCulture);
		string offsetPart;
		if (offset.TotalMinutes == ojvtzi.wdvcwg(1))
		{
			offsetPart = ojvtzh.wdvcvz(57675);
		}
		else
		{
			string sign = ((!(offset.TotalMinutes >= ojvtzi.wdvcwg(1))) ? ojvtzh.wdvcvz(57677) : ojvtzh.wdvcvz(57679));
			// Hours and Minutes are taken as absolute values, with the sign carried separately, so
			// an offset of −5:30 yields hours 5 and minutes 30.
			string hours = Math.Abs(offset.Hours).ToString(ojvtzh.wdvcvz(57713));
			string minutes = Math.Abs(offset.Minutes).ToString(ojvtzh.wdvcvz(57713));
			offsetPart = sign + hours + ojvtzh.wdvcvz(57716) + minutes + ojvtzh.wdvcvz(57716);
		}
		return ojvtzh.wdvcvz(57718) + datePart + offsetPart;
	}

	public DateTime FromPdfDate(string pdfDate)
	{
		Regex regex = new Regex(ojvtzh.wdvcvz(57721));
		Match match = regex.Match(pdfDate);
		if (!match.Success)
		{
			throw new FormatException(ojvtzh.wdvcvz(60933) + pdfDate + ojvtzh.wdvcvz(60969));
		}
		// Year uses int.Parse, so a non-numeric or empty year group throws. The later fields use
		// TryParse and fall back to 0.
		int year = int.Parse(match.Groups[ojvtzh.wdvcvz(61015)].Value);
		int.TryParse(match.Groups[ojvtzh.wdvcvz(61020)].Value, out var month);
		int.TryParse(match.Groups[ojvtzh.wdvcvz(60994)].Value, out var day);
		int.TryParse(match.Groups[ojvtzh.wdvcvz(60998)].Value, out var hour);
		int.TryParse(match.Groups[ojvtzh.wdvcvz(61003)].Value, out var minute);
		int.TryParse(match.Groups[ojvtzh.wdvcvz(61042)].Value, out var second);
		int.TryParse(match.Groups[ojvtzh.wdvcvz(61031)].Value, out var offsetHours);
		int.TryParse(match.Groups[ojvtzh.wdvcvz(61083)].Value, out var offsetMinutes);
		string relation = match.Groups[ojvtzh.wdvcvz(61059)].Value;
		// Month and day of 0 become 1, so a year-only string gives the first day of that year at
		// midnight. Out-of-range values such as month 13 make the DateTime constructor throw.
		DateTime dateTime = new DateTime(year, Math.Max(month, 1), Math.Max(day, 1), hour, minute, second, CultureInfo.InvariantCulture.Calendar);
		TimeSpan timeSpan;
		// When relation equals the first string, the parsed offset is subtracted from the clock
		// time. When it equals the second, the offset is added. Any other value, including empty,
		// leaves the time unchanged.
		if (relation == ojvtzh.wdvcvz(61112))
		{
			timeSpan = new TimeSpan(offsetHours * -1, offsetMinutes * -1, ojvtzi.wdvcwd(0));
		}
		else if (relation == ojvtzh.wdvcvz(61114))
		{
			timeSpan = new TimeSpan(offsetHours, offsetMinutes, ojvtzi.wdvcwd(0));
		}
		else
		{
			timeSpan = TimeSpan.Zero;
		}
		return dateTime + timeSpan;
	}
}
