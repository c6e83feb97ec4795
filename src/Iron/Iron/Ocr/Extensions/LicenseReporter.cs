/*
 * Decides whether to send a license report and records the outcome in a shared cached status.
 * ReportAsync first asks ShouldReport, which fills licenseInfo and cachedStatus on first use and
 * may skip reporting entirely. Otherwise a GET to the endpoint decides whether a POST is needed.
 * In either case a new cachedStatus expiring validityDays from now is built and htktxz is called
 * on it. Network failures are logged and turned into return values, never thrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Iron.Ocr.Extensions;

internal static partial class LicenseReporter
{
    /// <summary>
    /// The environment variable named here is read on every request, so a value set between calls
    /// takes effect on the next GET or POST; defaultEndpoint is used when it is unset.
    /// </summary>
    private static readonly string endpointVariable = ojvtzh.wdvcvz(40388);

    private static readonly string defaultEndpoint = ojvtzh.wdvcvz(39427);

    /// <summary>
    /// Mutable and shared; each new HttpClient copies it at request time.
    /// </summary>
    private static TimeSpan timeout = TimeSpan.FromSeconds(ojvtzi.wdvcwg(31));

    /// <summary>
    /// Shared between calls; stays null until ShouldReport or ReportAsync assigns it.
    /// </summary>
    private static ojvtqp? cachedStatus;

    private static ojvtrn? licenseInfo;

    private static readonly int validityDays = 7;

    public static TimeSpan Timeout
    {
        get
        {
            return timeout;
        }
        set
        {
            // Logs only the Seconds component, so a 90-second timeout is logged as 30.
            EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(40193) + string.Format(ojvtzh.wdvcvz(40278), value.Seconds), ConsoleColor.DarkYellow);
            timeout = value;
        }
    }

    public static async Task ReportAsync(string licenseKey, ojvtgd settings)
	{
		if (!ShouldReport(licenseKey, settings))
		{
			return;
		}
		// A false result means the server already has the report, so the status is stored as
		// successful without posting.
		bool num4 = await IsReportRequiredAsync().ConfigureAwait(continueOnCapturedContext: false);
		if (!num4)
		{
			cachedStatus = new ojvtqp(licenseInfo ?? ojvtrn.ehmhpe(licenseKey, settings), true, settings.vjtrwi, DateTime.UtcNow.AddDays(validityDays));
			cachedStatus.htktxz();
			return;
		}
		// num4 now holds the POST result, so a failed POST stores a status of false, still valid
		// for validityDays.
		num4 = await PostReportAsync(licenseKey, settings).ConfigureAwait(continueOnCapturedContext: false);
		cachedStatus = new ojvtqp(licenseInfo ?? ojvtrn.ehmhpe(licenseKey, settings), num4, settings.vjtrwi, DateTime.UtcNow.AddDays(validityDays));
		cachedStatus.htktxz();
		if (!num4)
		{
			EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(39538), ConsoleColor.DarkYellow);
		}
	}

    private static bool ShouldReport(string licenseKey, ojvtgd settings)
	{
		// When lfeksw returns false, nothing is reported and the cache is left untouched.
		if (!lfeksw())
		{
			EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(40258), ConsoleColor.DarkYellow);
			return false;
		}
		bool num = licenseInfo == null;
		if (num)
		{
			licenseInfo = ojvtrn.ehmhpe(licenseKey, settings);
		}
		num = cachedStatus == null;
		if (num)
		{
			// A null vjtrwi is passed to qiishn as an empty string.
			string? text = settings.vjtrwi;
			if (text == null)
			{
				text = "";
			}
			cachedStatus = ojvtqp.qiishn(text, licenseInfo);
		}
		// Reporting is skipped only when a cached status exists, yvxlom is true, yvxlon is false
		// and qooyyj equals licenseKey. Example: the cached key "A" with call key "A" returns
		// false, while call key "B" returns true.
		num = cachedStatus != null;
		if (num)
		{
			bool num2 = cachedStatus.yvxlom;
			if (num2)
			{
				bool num3 = cachedStatus.yvxlon;
				if (!num3)
				{
					return cachedStatus.qooyyj != licenseKey;
				}
			}
		}
		return true;
	}

    private static async Task<bool> IsReportRequiredAsync()
	{
		// Any exception below returns true, so an unreachable server still leads ReportAsync to
		// attempt the POST.
		try
		{
			EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(39629), ConsoleColor.DarkYellow);
			using HttpClient httpClient = new HttpClient();
			httpClient.Timeout = Timeout;
			string text = Environment.GetEnvironmentVariable(endpointVariable) ?? defaultEndpoint;
			// Three licenseInfo fields are URI-escaped into the query; a null licenseInfo or a
			// null field contributes an empty string.
			string text2 = ojvtrb.hjwpyg(text) + ojvtzh.wdvcvz(39737) + Uri.EscapeDataString(licenseInfo?.usqhcf ?? "") + ojvtzh.wdvcvz(39847) + Uri.EscapeDataString(licenseInfo?.rwsoig ?? "") + ojvtzh.wdvcvz(39891) + Uri.EscapeDataString(licenseInfo?.rwsoii ?? "");
			HttpRequestMessage httpRequestMessage = new HttpRequestMessage
			{
				Method = HttpMethod.Get,
				RequestUri = new Uri(text + text2)
			};
			using HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage).ConfigureAwait(continueOnCapturedContext: false);
			EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(39876) + string.Format(ojvtzh.wdvcvz(38936), httpResponseMessage.StatusCode), ConsoleColor.DarkYellow);
			// A non-success status also counts as "report required".
			bool num = !httpResponseMessage.IsSuccessStatusCode;
			if (num)
			{
				EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(38927), ConsoleColor.DarkYellow);
				return true;
			}
			string text3 = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
			EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(39036) + text3 + ojvtzh.wdvcvz(39042), ConsoleColor.DarkYellow);
			// An empty body, or one equal to that specific string, means a report is required; any
			// other body means it is not.
			num = string.IsNullOrEmpty(text3) || text3 == ojvtzh.wdvcvz(39044);
			if (num)
			{
				EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(39091), ConsoleColor.DarkYellow);
				return true;
			}
			EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(39130), ConsoleColor.DarkYellow);
			return false;
		}
		catch (Exception ex)
		{
			// The exception message is run through hjwpyf with a map keyed by defaultEndpoint
			// before it is logged.
			string text4 = ojvtrb.hjwpyf(ex.Message, new Dictionary<string, string> { 
		{
			defaultEndpoint,
			ojvtzh.wdvcvz(39144)
		} });
			EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(39170) + text4 + ojvtzh.wdvcvz(39042), ConsoleColor.DarkYellow);
			return true;
		}
	}

    private static async Task<bool> PostReportAsync(string licenseKey, ojvtgd settings)
	{
		// Filled here too because mlbmbv is called on licenseInfo below.
		bool num = licenseInfo == null;
		if (num)
		{
			licenseInfo = ojvtrn.ehmhpe(licenseKey, settings);
		}
		try
		{
			EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(59177), ConsoleColor.DarkYellow);
			using HttpClient httpClient = new HttpClient();
			httpClient.Timeout = Timeout;
			// The body is licenseInfo.mlbmbv(false) encoded as UTF-8.
			StringContent content = new StringContent(licenseInfo.mlbmbv(false), Encoding.UTF8, ojvtzh.wdvcvz(59236));
			string text = Environment.GetEnvironmentVariable(endpointVariable) ?? defaultEndpoint;
			HttpRequestMessage httpRequestMessage = new HttpRequestMessage
			{
				Method = HttpMethod.Post,
				RequestUri = new Uri(text),
				Content = content
			};
			using HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage).ConfigureAwait(continueOnCapturedContext: false);
			EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(59285) + string.Format(ojvtzh.wdvcvz(59329), httpResponseMessage.StatusCode), ConsoleColor.DarkYellow);
			// Only a success status yields true; a non-success status or any exception yields
			// false.
			num = !httpResponseMessage.IsSuccessStatusCode;
			if (num)
			{
				EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(59383), ConsoleColor.DarkYellow);
				return false;
			}
			return true;
		}
		catch (Exception ex)
		{
			string text2 = ojvtrb.hjwpyf(ex.Message, new Dictionary<string, string> { 
		{
			defaultEndpoint,
			ojvtzh.wdvcvz(58432)
		} });
			EvtaLiaware.Logger.Log(ojvtzh.wdvcvz(58485) + text2 + ojvtzh.wdvcvz(58554), ConsoleColor.DarkYellow);
			return false;
		}
	}
}
