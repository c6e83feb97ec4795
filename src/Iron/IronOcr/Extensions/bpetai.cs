/*
 * Buffers usage and error records in a shared list, then uploads them in batches on thread-pool
 * threads or saves them to a JSON file in the storage folder. A periodic timer flushes the buffer.
 * Process exit persists any unsent records. Setting the storage folder reloads the records
 * persisted earlier. Lock files in the folder throttle how often an event is recorded. Every
 * access that changes the list takes a Monitor lock on that list instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;

namespace IronOcr.Extensions
{
	internal static class bpetai
	{
		/// <summary>
		/// Runs once, before first use. It creates the buffer and the flush timer, then subscribes
		/// to process exit and unhandled exceptions. Failure to subscribe is swallowed, so the
		/// class still works without the shutdown hooks.
		/// </summary>
		static bpetai()
		{
			bpetai.rvtrav = new List<bpetak>();
			bpetai.lastAssembly = null;
			bpetai.lastProductName = bpeuss.vskuhw("", 61654);
			bpetai.useProtocolOverride = bpeusp.vskuhm(2) != 0;
			bpetai.shutdownFlusher = new bpetai.ShutdownFlusher();
			bpetai.protocolOverrideValues = new HashSet<string>
			{
				bpeuss.vskuhw("", 57950),
				bpeuss.vskuhw("", 60805),
				bpeuss.vskuhw("", 57441),
				bpeuss.vskuhw("", 58836)
			};
			// The timer callback only calls ernbna, so any records left in the buffer go out after
			// the first delay and again on each period.
			bpetai.flushTimer = new Timer(state => bpetai.ernbna(), new AutoResetEvent(bpeusp.vskuhm(2) != 0), TimeSpan.FromMinutes(bpeusp.vskuhp(12)), TimeSpan.FromMinutes(bpeusp.vskuhp(66)));
			try
			{
				AppDomain.CurrentDomain.ProcessExit += bpetai.OnProcessExit;
				AppDomain.CurrentDomain.UnhandledException += bpetai.OnUnhandledException;
			}
			catch
			{
			}
		}

		public static string saomhg
		{
			get
			{
				return bpetai.storageFolder;
			}
			// Assigning a folder immediately pulls in any records persisted there by ernbmz and
			// flushes them.
			set
			{
				bpetai.storageFolder = value;
				bpetai.ernbmy();
			}
		}

		private static void OnProcessExit(object sender, EventArgs e)
		{
			try
			{
				bpetai.ernbmz();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Records the crash through ernbnc (which filters it) and then persists the buffer,
		/// because a queued upload may not finish before the process dies.
		/// </summary>
		private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			try
			{
				bpetai.ernbnc((Exception)e.ExceptionObject);
				bpetai.ernbmz();
			}
			catch
			{
			}
		}

		/// <summary>
		/// With merge set, a record matching an existing one on aseieu, aseiev and aseiew adds its
		/// aseifh count to that entry instead of adding a row. For example, two merged records of
		/// the same event with count 1 become one entry with count 2.
		/// </summary>
		internal static void ernbmt(bpetak record, bool merge = false)
		{
			List<bpetak> list = bpetai.rvtrav;
			bool lockTaken = bpeusp.vskuhm(2) != 0;
			try
			{
				Monitor.Enter(list, ref lockTaken);
				if (merge)
				{
					try
					{
						foreach (bpetak existing in bpetai.rvtrav)
						{
							if (existing.aseieu == record.aseieu && existing.aseiev == record.aseiev && existing.aseiew == record.aseiew)
							{
								existing.aseifh += record.aseifh;
								return;
							}
						}
					}
					catch
					{
					}
				}
				bpetai.rvtrav.Add(record);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(list);
				}
			}
		}

		/// <summary>
		/// Records an event at most once per interval. The interval is tracked by a lock file named
		/// from a hash of the product and event names, and the file's last write time is the
		/// timestamp. No storage folder means nothing is recorded.
		/// </summary>
		public static void ernbmu(string productName, string eventName, TimeSpan interval, bool flush = true, Assembly assembly = null)
		{
			try
			{
				if (assembly == null)
				{
					assembly = Assembly.GetCallingAssembly();
				}
				if (bpetai.saomhg == null)
				{
					bpetgf.afpdxn(bpeuss.vskuhw("", 62379), (ConsoleColor)bpeusp.vskuhm(1));
					return;
				}
				if (!Directory.Exists(bpetai.saomhg))
				{
					Directory.CreateDirectory(bpetai.saomhg);
				}
				int value = bpetaj.jrtcww(productName + bpeuss.vskuhw("", 63306) + eventName);
				string text = value.ToString(bpeuss.vskuhw("", 61753));
				string path = Path.Combine(bpetai.saomhg, text + ".lock");
				DateTime lastWriteTimeUtc = DateTime.UtcNow;
				string contents = lastWriteTimeUtc.ToString(bpeuss.vskuhw("", 59002));
				if (File.Exists(path))
				{
					lastWriteTimeUtc = File.GetLastWriteTimeUtc(path);
					// Example: if the file was last written 3 minutes ago and the interval is 5
					// minutes, 3 + 5 lands in the future, so the call returns without recording.
					if (lastWriteTimeUtc.Add(interval) >= DateTime.UtcNow)
					{
						return;
					}
				}
				File.WriteAllText(path, contents);
				if (!File.Exists(path))
				{
					return;
				}
				// Re-reads the write time and records only if the file really was just written. A
				// folder where writes don't stick therefore produces no event.
				lastWriteTimeUtc = File.GetLastWriteTimeUtc(path);
				if (lastWriteTimeUtc.Add(TimeSpan.FromSeconds(bpeusp.vskuhp(12))) > DateTime.UtcNow)
				{
					bpetai.ernbmv(productName, eventName, flush, assembly);
				}
			}
			catch (Exception ex)
			{
				bpetgf.afpdxp(bpeuss.vskuhw("", 57494), ex, (ConsoleColor)bpeusp.vskuhm(5));
			}
		}

		/// <summary>
		/// Passing a null assembly resolves the caller here. Wrappers such as ernbmw pass their own
		/// resolved assembly so the record names the original caller.
		/// </summary>
		public static void ernbmv(string productName, string eventName, bool flush = true, Assembly assembly = null)
		{
			try
			{
				if (assembly == null)
				{
					assembly = Assembly.GetCallingAssembly();
				}
				bpetai.ernbmt(bpetai.ernbmx(productName, eventName, null, null, assembly, bpeusp.vskuhm(0)), bpeusp.vskuhm(2) != 0);
				if (flush)
				{
					bpetai.ernbna();
				}
			}
			catch (Exception ex)
			{
				bpetgf.afpdxp(bpeuss.vskuhw("", 62086), ex, (ConsoleColor)bpeusp.vskuhm(5));
			}
		}

		/// <summary>
		/// Records a recurring event guarded by a lock file that lasts maximumLockDuration. The
		/// file stores a counter read back on each renewal. When the file was just rewritten, two
		/// extra events are also recorded: the number of elapsed periods since the file's creation,
		/// and the counter.
		/// </summary>
		public static void ernbmw(string productName, bool flush = true, Assembly assembly = null)
		{
			string eventName = bpeuss.vskuhw("", 57742);
			if (assembly == null)
			{
				assembly = Assembly.GetCallingAssembly();
			}
			if (bpetai.saomhg == null)
			{
				bpetgf.afpdxn(bpeuss.vskuhw("", 61148), (ConsoleColor)bpeusp.vskuhm(1));
				return;
			}
			if (!Directory.Exists(bpetai.saomhg))
			{
				Directory.CreateDirectory(bpetai.saomhg);
			}
			string prefix = bpeuss.vskuhw("", 58398);
			int hash = bpetaj.jrtcww(productName + bpeuss.vskuhw("", 62601) + eventName);
			string fileName = prefix + hash.ToString(bpeuss.vskuhw("", 59224));
			TimeSpan maximumLockDuration = TimeSpan.FromDays(bpeusp.vskuhp(12));
			int num = bpeusp.vskuhm(0);
			string path = Path.Combine(bpetai.saomhg, fileName + ".lock");
			if (File.Exists(path) && File.GetLastWriteTimeUtc(path).Add(maximumLockDuration) >= DateTime.UtcNow)
			{
				return;
			}
			if (File.Exists(path))
			{
				try
				{
					// If the file content is not a number, the parse error is swallowed and num
					// keeps its initial value.
					num = int.Parse(File.ReadAllText(path)) + bpeusp.vskuhm(0);
				}
				catch
				{
				}
			}
			File.WriteAllText(path, num.ToString());
			bpetai.ernbmv(productName, eventName, bpeusp.vskuhm(2) != 0, assembly);
			if (File.Exists(path) && File.GetLastWriteTimeUtc(path).Add(TimeSpan.FromSeconds(bpeusp.vskuhp(12))) > DateTime.UtcNow)
			{
				TimeSpan timeSpan = DateTime.UtcNow - File.GetCreationTimeUtc(path);
				// Counts started periods since creation. For example, 20 days elapsed with a 7-day
				// duration gives Ceiling(20/7) = 3.
				int num4 = (int)Math.Ceiling(timeSpan.TotalMilliseconds / maximumLockDuration.TotalMilliseconds);
				bpetai.ernbmv(productName, string.Format(bpeuss.vskuhw("", 58036), num4), bpeusp.vskuhm(2) != 0, assembly);
				bpetai.ernbmv(productName, string.Format(bpeuss.vskuhw("", 61628), num), bpeusp.vskuhm(2) != 0, assembly);
			}
			if (flush)
			{
				bpetai.ernbna();
			}
		}

		/// <summary>
		/// Also remembers the product and assembly, so ernbnc can attribute an unhandled exception
		/// that carries no product context.
		/// </summary>
		internal static bpetak ernbmx(string productName, string eventName, string category, string details, Assembly assembly, int count = 1)
		{
			bpetai.lastProductName = productName;
			bpetai.lastAssembly = assembly;
			return new bpetak
			{
				aseier = productName,
				aseies = bpeuss.vskuhw("", 61442),
				aseiet = bpeuss.vskuhw("", 62915) + productName + "/",
				aseieu = eventName,
				aseiev = category,
				aseiew = details,
				aseiex = bpetaj.ajbdbn,
				aseiey = bpetaj.ajbdbj,
				aseiez = bpetaj.ajbdbi,
				aseifa = bpetaj.ajbdbl,
				aseifb = bpetaj.jrtcwt(assembly),
				aseifc = bpetaj.ajbdbp,
				aseifd = bpetaj.ajbdbk,
				aseife = bpetaj.ajbdbm,
				aseiff = bpetaj.ajbdbo,
				aseifg = bpetaj.ajbdbh,
				aseifh = bpeusp.vskuhm(0)
			};
		}

		/// <summary>
		/// Loads the JSON written by ernbmz, appends it to the buffer under the lock, deletes the
		/// file so the records are not loaded twice, and then sends them. Any failure is swallowed,
		/// leaving the file in place.
		/// </summary>
		public static void ernbmy()
		{
			try
			{
				string text = Path.Combine(bpetai.saomhg, "UsageStatistics.json");
				if (bpetai.saomhg == null)
				{
					return;
				}
				if (!File.Exists(text))
				{
					return;
				}
				List<bpetak> collection = bpetzf.smafqb<List<bpetak>>(File.ReadAllText(text));
				List<bpetak> list = bpetai.rvtrav;
				bool flag = bpeusp.vskuhm(2) != 0;
				try
				{
					Monitor.Enter(list, ref flag);
					bpetai.rvtrav.AddRange(collection);
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(list);
					}
				}
				File.Delete(text);
				bpetai.ernbna();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Serializes the whole buffer to disk and clears it while holding the lock, so no record
		/// is added between the write and the clear. An empty buffer or an unset folder writes
		/// nothing.
		/// </summary>
		public static void ernbmz()
		{
			if (bpetai.rvtrav.Count == 0)
			{
				return;
			}
			if (bpetai.saomhg == null)
			{
				return;
			}
			try
			{
				List<bpetak> list = bpetai.rvtrav;
				bool flag = bpeusp.vskuhm(2) != 0;
				try
				{
					Monitor.Enter(list, ref flag);
					string text = bpetzf.smafpp(bpetai.rvtrav);
					if (!Directory.Exists(bpetai.saomhg))
					{
						Directory.CreateDirectory(bpetai.saomhg);
					}
					File.WriteAllText(Path.Combine(bpetai.saomhg, "UsageStatistics.json"), text);
					bpetai.rvtrav.Clear();
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(list);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Splits the buffer into fixed-size batches. Each batch is copied to an array before it is
		/// queued, so later changes to the list cannot affect a pending upload. The rest is queued
		/// as a final batch and the list is cleared. The upload itself runs outside the lock.
		/// </summary>
		public static void ernbna()
		{
			if (bpetai.rvtrav.Count == 0)
			{
				return;
			}
			List<bpetak> list = bpetai.rvtrav;
			bool flag = bpeusp.vskuhm(2) != 0;
			try
			{
				Monitor.Enter(list, ref flag);
				while (bpetai.rvtrav.Count > bpeusp.vskuhm(8))
				{
					bpetak[] batch = bpetai.rvtrav.GetRange(bpeusp.vskuhm(2), bpeusp.vskuhm(8)).ToArray();
					ThreadPool.QueueUserWorkItem(state => bpetai.SendBatch(batch));
					bpetai.rvtrav.RemoveRange(bpeusp.vskuhm(2), bpeusp.vskuhm(8));
				}
				bpetak[] remainder = bpetai.rvtrav.ToArray();
				ThreadPool.QueueUserWorkItem(state => bpetai.SendBatch(remainder));
				bpetai.rvtrav.Clear();
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(list);
				}
			}
		}

		/// <summary>
		/// Posts the serialized records as a single form field and returns the response text, or
		/// null on failure. Records that fail to send are not put back into the buffer.
		/// </summary>
		private static string SendBatch(bpetak[] records)
		{
			// useProtocolOverride is static, so once a platform value from the set or a matching
			// WebException switches it on, every later batch skips the plain attempt.
			if (!bpetai.useProtocolOverride && bpetai.protocolOverrideValues.Contains(bpetaj.ajbdbl))
			{
				bpetai.useProtocolOverride = bpeusp.vskuhm(0) != 0;
			}
			using (WebClient webClient = new WebClient())
			{
				string text = bpetzf.smafpp(records);
				string result = null;
				NameValueCollection data = new NameValueCollection
				{
					{ bpeuss.vskuhw("", 61148), text }
				};
				if (!bpetai.useProtocolOverride)
				{
					try
					{
						byte[] bytes = webClient.UploadValues(bpeuss.vskuhw("", 62480), data);
						result = Encoding.Default.GetString(bytes);
						return result;
					}
					catch (WebException ex)
					{
						if (!ex.Message.Contains(bpeuss.vskuhw("", 59384)))
						{
							return null;
						}
						bpetai.useProtocolOverride = bpeusp.vskuhm(0) != 0;
					}
					catch
					{
						return null;
					}
				}
				if (!bpetai.useProtocolOverride)
				{
					return null;
				}
				// SecurityProtocol is process-wide, so the original value is saved and restored in
				// finally even if the retry throws.
				int num = (int)ServicePointManager.SecurityProtocol;
				try
				{
					ServicePointManager.SecurityProtocol = (SecurityProtocolType)(bpeusp.vskuhm(2352) | num);
					byte[] bytes = webClient.UploadValues(bpeuss.vskuhw("", 62480), data);
					result = Encoding.Default.GetString(bytes);
				}
				catch (Exception)
				{
					result = null;
				}
				finally
				{
					ServicePointManager.SecurityProtocol = (SecurityProtocolType)num;
				}
				return result;
			}
		}

		/// <summary>
		/// Only exceptions whose text contains a particular marker are recorded. They are
		/// attributed to the last product and assembly seen by ernbmx.
		/// </summary>
		public static void ernbnc(Exception exception)
		{
			try
			{
				if (!exception.ToString().Contains(bpeuss.vskuhw("", 58885)))
				{
					return;
				}
				bpetai.ernbnd(bpetai.lastProductName, exception, null, bpeusp.vskuhm(0) != 0, bpeusp.vskuhm(0), bpetai.lastAssembly);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The event name is built from the exception's full type name. The details hold the
		/// optional message, three blank lines, and then the full exception text.
		/// </summary>
		public static void ernbnd(string productName, Exception exception, string message = null, bool flush = true, int count = 1, Assembly assembly = null)
		{
			try
			{
				if (assembly == null)
				{
					assembly = Assembly.GetCallingAssembly();
				}
				string text = exception.ToString();
				if (!string.IsNullOrWhiteSpace(message))
				{
					text = message + Environment.NewLine + Environment.NewLine + Environment.NewLine + text;
				}
				bpetai.ernbmt(bpetai.ernbmx(productName, bpeuss.vskuhw("", 58907) + exception.GetType().FullName, null, text, assembly, bpeusp.vskuhm(0)), bpeusp.vskuhm(0) != 0);
				if (flush)
				{
					bpetai.ernbna();
				}
			}
			catch (Exception ex)
			{
				bpetgf.afpdxp(bpeuss.vskuhw("", 57831), ex, (ConsoleColor)bpeusp.vskuhm(5));
			}
		}

		private const string StatsUrl = "https://stats.example/app/anonymous-stats";

		private static string storageFolder;

		internal static List<bpetak> rvtrav;

		private static Timer flushTimer;

		/// <summary>
		/// Kept in a static field so its finalizer or Dispose can flush the buffer late in the
		/// process lifetime.
		/// </summary>
		private static readonly bpetai.ShutdownFlusher shutdownFlusher;

		private static string lastProductName;

		private static Assembly lastAssembly;

		private static readonly HashSet<string> protocolOverrideValues;

		private static bool useProtocolOverride;

		/// <summary>
		/// Both the finalizer and Dispose only call ernbna and swallow errors, because an exception
		/// thrown from a finalizer would end the process.
		/// </summary>
		private sealed class ShutdownFlusher : IDisposable
		{
			~ShutdownFlusher()
			{
				try
				{
					bpetai.ernbna();
				}
				catch
				{
				}
			}

			public void Dispose()
			{
				try
				{
					bpetai.ernbna();
				}
				catch
				{
				}
			}

			public ShutdownFlusher()
			{
			}
		}
	}
}
