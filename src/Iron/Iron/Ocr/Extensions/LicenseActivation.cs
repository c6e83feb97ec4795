/*
 * Activates a license key against a remote endpoint and caches the outcome for a fixed number of
 * days. ActivateAsync first asks ShouldValidate whether a check is needed, then looks the key up
 * with a GET and falls back to a POST registration when the lookup fails. The two requests share
 * the lazily built requestData, the static HttpClient and the endpoint chosen from an environment
 * variable or a default. Each path stores a new cachedLicense and calls vhnoee on it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using static EvtaLiaware.Logger;

namespace Iron.Ocr.Extensions;

internal static partial class LicenseActivation
{
	private static readonly string EndpointVariable;

	private static readonly string DefaultEndpoint;

	private static vjrtsk cachedLicense;

	private static vjrtud requestData;

	private static readonly int CacheDays;

	/// <summary>
	/// One client with a fixed timeout is shared by every request, so all requests get the same
	/// timeout.
	/// </summary>
	private static readonly HttpClient httpClient;

	static LicenseActivation()
	{
		EndpointVariable = vjruao.xybvff(65525);
		DefaultEndpoint = vjruao.xybvff(64513);
		CacheDays = vjruap.xybvfi(27);
		httpClient = new HttpClient
		{
			Timeout = TimeSpan.FromSeconds(vjruap.xybvfl(19))
		};
	}

	public static async Task ActivateAsync(string key, vjrthw settings)
	{
		if (!ShouldValidate(key, settings))
		{
			return;
		}
		(bool notFound, string info) = await RequestLicenseInfoAsync().ConfigureAwait(continueOnCapturedContext: false);
		// A false first value means the lookup succeeded, so the license is cached as valid
		// without registering.
		if (!notFound)
		{
			vjrtud data = requestData;
			if (data == null)
			{
				data = vjrtud.xdckqm(key, settings);
			}
			// CacheDays is an int and is widened to double for AddDays; the expiry is counted from
			// the current UTC time.
			cachedLicense = new vjrtsk(data, true, settings.wxnspk, DateTime.UtcNow.AddDays((double)CacheDays), info);
			cachedLicense.vhnoee();
			return;
		}
		(bool registered, string registeredInfo) = await RegisterLicenseAsync(key, settings).ConfigureAwait(continueOnCapturedContext: false);
		vjrtud registrationData = requestData;
		if (registrationData == null)
		{
			registrationData = vjrtud.xdckqm(key, settings);
		}
		cachedLicense = new vjrtsk(registrationData, registered, settings.wxnspk, DateTime.UtcNow.AddDays((double)CacheDays), registeredInfo);
		cachedLicense.vhnoee();
		if (!registered)
		{
			Log(vjruao.xybvff(64665), (ConsoleColor)vjruap.xybvfi(12));
		}
	}

	/// <summary>
	/// Returns false only when ggydig fails; a false result makes ActivateAsync return without any
	/// request. It fills requestData and cachedLicense if they are missing.
	/// </summary>
	private static bool ShouldValidate(string key, vjrthw settings)
	{
		if (!ggydig())
		{
			Log(vjruao.xybvff(65404), (ConsoleColor)vjruap.xybvfi(12));
			return false;
		}
		if (requestData == null)
		{
			requestData = vjrtud.xdckqm(key, settings);
		}
		if (cachedLicense == null)
		{
			string name = settings.wxnspk;
			if (name == null)
			{
				// A null name is replaced by an empty string before it is passed to rpstaq.
				name = "";
			}
			cachedLicense = vjrtsk.rpstaq(name, requestData);
		}
		// When both flags on the cached license are false, validation runs only if the key differs
		// from the cached one; in every other case it runs.
		if (cachedLicense != null && !cachedLicense.uccwqv && !cachedLicense.ljcftw)
		{
			return cachedLicense.knqgeo != key;
		}
		return true;
	}

	/// <summary>
	/// The first tuple value is true on failure, which is the reverse of RegisterLicenseAsync,
	/// where true means success.
	/// </summary>
	private static async Task<(bool, string)> RequestLicenseInfoAsync()
	{
		try
		{
			Log(vjruao.xybvff(64910), (ConsoleColor)vjruap.xybvfi(12));
			string endpoint = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;
			// Slots that are never assigned stay null, and string.Concat treats null as empty, so
			// they add nothing to the query.
			string[] parts = new string[vjruap.xybvfi(27)];
			parts[0] = vjrtta.dwfjur(endpoint);
			parts[1] = vjruao.xybvff(64943);
			// Missing values become empty strings so that EscapeDataString never gets null.
			parts[vjruap.xybvfi(4)] = Uri.EscapeDataString(requestData?.xukqcz ?? "");
			parts[vjruap.xybvfi(6)] = vjruao.xybvff(64982);
			parts[vjruap.xybvfi(8)] = Uri.EscapeDataString(requestData?.pweyhy ?? "");
			parts[vjruap.xybvfi(14)] = vjruao.xybvff(64962);
			parts[vjruap.xybvfi(12)] = Uri.EscapeDataString(requestData?.pweyia ?? "");
			string query = string.Concat(parts);
			HttpRequestMessage request = new HttpRequestMessage
			{
				Method = HttpMethod.Get,
				RequestUri = new Uri(endpoint + query)
			};
			HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
			if (!response.IsSuccessStatusCode)
			{
				Log(vjruao.xybvff(65001), (ConsoleColor)vjruap.xybvfi(12));
				return (true, null);
			}
			string body = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
			if (string.IsNullOrEmpty(body) || body == vjruao.xybvff(64090))
			{
				Log(vjruao.xybvff(64073), (ConsoleColor)vjruap.xybvfi(12));
				return (true, null);
			}
			Log(vjruao.xybvff(64100), (ConsoleColor)vjruap.xybvfi(12));
			vjrttb info = JsonConvert.DeserializeObject<vjrttb>(body);
			return (false, info?.cswuea);
		}
		catch (Exception ex)
		{
			// Before logging, the exception text is passed through dwfjuq with a map keyed by the
			// default endpoint.
			string message = vjrtta.dwfjuq(ex.Message, new Dictionary<string, string>
			{
				{
					DefaultEndpoint,
					vjruao.xybvff(64183)
				}
			});
			Log(vjruao.xybvff(64220) + message + vjruao.xybvff(64274), (ConsoleColor)vjruap.xybvfi(12));
			return (true, null);
		}
	}

	private static async Task<(bool, string)> RegisterLicenseAsync(string key, vjrthw settings)
	{
		if (requestData == null)
		{
			requestData = vjrtud.xdckqm(key, settings);
		}
		try
		{
			Log(vjruao.xybvff(63562), (ConsoleColor)vjruap.xybvfi(12));
			// The POST body is the UTF-8 text that rkolil(false) returns for requestData.
			HttpContent content = new StringContent(requestData.rkolil(false), Encoding.UTF8, vjruao.xybvff(63597));
			string endpoint = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;
			HttpRequestMessage request = new HttpRequestMessage
			{
				Method = HttpMethod.Post,
				RequestUri = new Uri(endpoint),
				Content = content
			};
			HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
			Log(vjruao.xybvff(63628) + string.Format(vjruao.xybvff(63700), response.StatusCode), (ConsoleColor)vjruap.xybvfi(12));
			if (!response.IsSuccessStatusCode)
			{
				Log(vjruao.xybvff(63742), (ConsoleColor)vjruap.xybvfi(12));
				return (false, null);
			}
			string body = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
			vjrttb info = JsonConvert.DeserializeObject<vjrttb>(body);
			// A successful status counts as registered even if the body deserializes to null; only
			// the info string is null then.
			return (true, info?.cswuea);
		}
		catch (Exception ex)
		{
			string message = vjrtta.dwfjuq(ex.Message, new Dictionary<string, string>
			{
				{
					DefaultEndpoint,
					vjruao.xybvff(63788)
				}
			});
			Log(vjruao.xybvff(63825) + message + vjruao.xybvff(63876), (ConsoleColor)vjruap.xybvfi(12));
			return (false, null);
		}
	}
}
