/*
 * Counts calls per method in a dictionary keyed by declaring type and method name, then
 * periodically drains those counts and posts stored batches over HTTP. sxweal sets the URL and
 * metadata, starts both timers and begins sending stored batches at once. sxwean counts only while
 * the send timer exists. The use timer moves non-zero counts into a wflsyy and calls qfjtwg on it,
 * while the send timer loads stored wflsyy items and posts them. _sync guards the dictionary and
 * its entries, and sxweam or Dispose stops both timers and drains one last time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EvtaLiaware;

namespace Iron.Ocr.Extensions
{
	/// <summary>
	/// Ocr Related usage data
	/// </summary>
	internal class wflsyw : IDisposable
	{
		// Logging

		/// <summary>
		/// URL to send logging to
		/// </summary>
		public string mxcvbc
		{
			get => _loggingUrl;
			set
			{
				// Entries created later get mxcvbc in sxwean, so existing entries are updated here
				// under _sync to keep them all on the same URL.
				lock (_sync)
				{
					foreach (var usage in _usages.Values)
					{
						usage.uwvofi = value;
					}
				}

				_loggingUrl = value;
			}
		}

		/// <summary>
		/// Metadata to use, can be null
		/// </summary>
		public wflson mxcvbd
		{
			get => _metadata;
			set
			{
				lock (_sync)
				{
					foreach (var usage in _usages.Values)
					{
						// A null value sets both fields to an empty string; otherwise the version
						// comes from parsing ojdtpj.FullName as an assembly name.
						usage.ijkhup = value?.ojdtpl ?? "";
						usage.ijkhuq = value != null ? new AssemblyName(value.ojdtpj.FullName ?? "").Version?.ToString() ?? "" : "";
					}
				}

				_metadata = value;
			}
		}

		/// <summary>
		/// Timeout for logging requests
		/// </summary>
		public TimeSpan mxcvbe
		{
			get => _timeout;
			set
			{
				Logger.Log($"{nameof(wflsyw)}: Setting timeout to {value.Seconds} seconds", ConsoleColor.Magenta);

				_timeout = value;
			}
		}

		/// <summary>
		/// Interval of the use timer
		/// </summary>
		public decimal mxcvbf
		{
			// The interval is stored in milliseconds and divided as an int, so 90500 ms reads back
			// as 90.
			get => _useInterval / 1000;
			set
			{
				Logger.Log($"{nameof(wflsyw)}: Max use timer interval {value}", ConsoleColor.Magenta);

				// The value is multiplied by 1000 and truncated, so 1.5 becomes 1500 ms; a running
				// timer picks up the new due time and period, and a stopped one uses it at its
				// next start.
				_useInterval = (int)(value * 1000);

				if (_useTimer != null)
				{
					_useTimer.Change(_useInterval, _useInterval);
				}
			}
		}

		/// <summary>
		/// Interval of the flush timer
		/// </summary>
		public decimal mxcvbg
		{
			get => _sendInterval / 1000;
			set
			{
				Logger.Log($"{nameof(wflsyw)}: Flush timer Interval {value}", ConsoleColor.Magenta);

				_sendInterval = (int)(value * 1000);

				if (_sendTimer != null)
				{
					_sendTimer.Change(_sendInterval, _sendInterval);
				}
			}
		}

		/// <summary>
		/// URL and metadata are set before the timers start, so entries counted after this carry
		/// them.
		/// </summary>
		public void sxweal(string loggingUrl, wflson metadata)
		{
			mxcvbc = loggingUrl;
			mxcvbd = metadata;

			Logger.Log("Consumer setup: \n" +
			           "Metadata endpoint - " + (metadata?.ojdtpl ?? "") + "\n" +
			           "Logging endpoint - " + loggingUrl + "\n" +
			           "Logging Log Interval - " + mxcvbf + "\n" +
			           "Logging Flush Interval - " + mxcvbg + "\n" +
			           "Logging Timeout - " + mxcvbe.Seconds + "\n" +
			           "------------------------", ConsoleColor.Magenta);

			StartSendTimer();
			StartUseTimer();
			// The send task is not awaited, so this returns before any stored batch is posted.
			_ = SendStoredUsageAsync();
		}

		public void sxweam()
		{
			// Nulling _sendTimer also makes sxwean ignore later calls.
			if (_sendTimer != null)
			{
				_sendTimer.Dispose();
				_sendTimer = null;
			}

			if (_useTimer != null)
			{
				_useTimer.Dispose();
				_useTimer = null;
			}

			FlushUsage();
		}

		public void sxwean(MethodBase method, string suffix = "")
		{
			if (_sendTimer == null)
			{
				return;
			}

			// For example, "Ns.Type::Run" plus a suffix "A" gives "Ns.Type::RunA"; overloads share
			// a key because only the name is used.
			var key = $"{GetMethodKey(method)}{suffix}";

			lock (_sync)
			{
				if (_usages.TryGetValue(key, out var usage))
				{
					usage.brwdws++;
				}
				else
				{
					_usages.Add(key, new wflszv(mxcvbc, key, mxcvbd));
				}
			}
		}

		public int sxweao(string key)
		{
			lock (_sync)
			{
				// Unknown keys, including keys cleared by a drain, return 0.
				return _usages.TryGetValue(key, out var usage) ? usage.brwdws : 0;
			}
		}

		#region Interface

		/// <inheritdoc />
		public void Dispose()
		{
			sxweam();
		}

		#endregion

		#region Implementation

		private Timer _sendTimer;
		private Timer _useTimer;
		private string _loggingUrl;
		private wflson _metadata;

		private readonly object _sync = new object();
		private readonly Dictionary<string, wflszv> _usages = new Dictionary<string, wflszv>();

		private int _sendInterval = 1000 * 60 * 2; // 2 minutes
		private int _useInterval = 1000 * 60 * 1; // 1 minute

		private TimeSpan _timeout = TimeSpan.FromSeconds(30);

		private static readonly string EndpointVariable = "RegistryMyUsageLogEndpoint";
		private static readonly string DefaultEndpoint = nameof(wflsyw);

		private void StartSendTimer()
		{
			if (_sendTimer == null)
			{
				// The first tick comes one interval after the start, not immediately.
				_sendTimer = new Timer(OnSendTimer, null, _sendInterval, _sendInterval);
			}
		}

		private void StartUseTimer()
		{
			if (_useTimer == null)
			{
				_useTimer = new Timer(OnUseTimer, null, _useInterval, _useInterval);
			}
		}

		private static string GetMethodKey(MethodBase method)
		{
			return method.DeclaringType.FullName + "::" + method.Name;
		}

		private void OnUseTimer(object state)
		{
			Logger.Log($"{nameof(wflsyw)}: Use timer elapsed", ConsoleColor.Magenta);

			FlushUsage();
		}

		private void OnSendTimer(object state)
		{
			_ = SendStoredUsageAsync();
		}

		private void FlushUsage()
		{
			Logger.Log($"{nameof(wflsyw)}: Flush Timer Elapsed", ConsoleColor.Magenta);

			// With nothing counted, no wflsyy is built or passed to qfjtwg.
			if (_usages.Count == 0)
			{
				return;
			}

			try
			{
				wflsyy snippet;
				// The copy and the clear happen under one lock so that no count is lost between
				// them; entries with a zero count are dropped.
				lock (_sync)
				{
					snippet = new wflsyy(mxcvbc, _metadata?.ojdtpl,
						_usages.Values.Where(usage => usage.brwdws > 0).ToList());
					_usages.Clear();
				}

				snippet.qfjtwg();

				Logger.Log($"{nameof(wflsyw)}: Splunking Usage for snippet {snippet.hfmpgk}", ConsoleColor.Magenta);
			}
			catch (Exception exception)
			{
				Logger.Log($"{nameof(wflsyw)}: Error Flushing {exception.Message}", ConsoleColor.Magenta);
			}
		}

		private async Task SendStoredUsageAsync()
		{
			Logger.Log($"{nameof(wflsyw)}: Attempting to Comply Usage", ConsoleColor.Magenta);

			var snippets = wflszy<wflsyy>.qfjtwd();

			if (snippets.Count == 0)
			{
				return;
			}

			foreach (var snippet in snippets.Where(item => item.pypqtb != null))
			{
				// Snippets are sent one at a time, and only successfully sent ones are passed to
				// qfjtwn.
				if (await SendSnippetAsync(snippet).ConfigureAwait(false))
				{
					snippet.qfjtwn();
				}
			}
		}

		private async Task<bool> SendSnippetAsync(wflsyy snippet)
		{
			Logger.Log($"{nameof(wflsyw)}: Attempting to Comply Snippet - {snippet.hfmpgk}", ConsoleColor.Magenta);

			// A snippet without metadata counts as sent.
			if (snippet.pypqtb is null)
			{
				Logger.Log($"{nameof(wflsyw)}: No Metadata", ConsoleColor.Magenta);

				return true;
			}

			try
			{
				var json = wflszu<wflszv>.iyoppn(snippet.pypqtb, false);

				// Each snippet uses its own client with the mxcvbe timeout.
				using (var client = new HttpClient())
				{
					client.Timeout = mxcvbe;

					var content = new StringContent(json, Encoding.UTF8, "application/json");

					// The environment variable is read on every send; if it is unset, the class
					// name string is used as the endpoint.
					var endpoint = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;

					var response = await client.PostAsync(endpoint, content).ConfigureAwait(false);

					Logger.Log($"{nameof(wflsyw)}: Usage endpoint returned {response.StatusCode}",
						ConsoleColor.Magenta);

					if (!response.IsSuccessStatusCode)
					{
						Logger.Log($"{nameof(wflsyw)}: Failed to comply snippet", ConsoleColor.Magenta);

						return false;
					}

					Logger.Log($"{nameof(wflsyw)}: Snippet complied", ConsoleColor.Magenta);

					return true;
				}
			}
			catch (Exception exception)
			{
				// The exception message goes to yehfeq together with a hint mapped to
				// DefaultEndpoint, and its result is logged; the snippet is reported as not sent.
				var message = wflszk.yehfeq(exception.Message, new Dictionary<string, string>
				{
					[DefaultEndpoint] = "ivalid configuration, update the configuration variable",
				});

				Logger.Log($"{nameof(wflsyw)}: Error sending usage to {message}", ConsoleColor.Magenta);

				return false;
			}
		}

		#endregion
	}
}
