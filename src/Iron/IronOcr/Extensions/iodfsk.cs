/*
 * Records anonymous usage and exception events as entries in a shared in-memory list, guarded by
 * locking that list, and uploads them in batches on thread-pool threads. Time-based throttling
 * keeps marker and counter files in the configured data folder and compares their last-write times
 * against an interval. Setting the data folder reloads entries persisted by an earlier run and
 * sends them. On process exit, queued entries are written to a file in that folder instead of
 * being sent, so the next run can pick them up. Process-exit and unhandled-exception handlers
 * report and save entries with their own errors swallowed.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using IronOcr.Extensions;

namespace IronOcr.Extensions;

internal static class iodfsk
{
	private const string StatsUrl = "https://stats.example/app/anonymous-stats";

	private static string dataFolder;

	/// <summary>
	/// Pending entries shared by every recording, saving and sending path; each writer locks this
	/// list before changing it.
	/// </summary>
	internal static System.Collections.Generic.List<iodfsm> mhglvq = new System.Collections.Generic.List<iodfsm>();

	private static System.Threading.Timer flushTimer;

	private static readonly FlushOnRelease flushOnRelease;

	private static string lastProductName;

	private static System.Reflection.Assembly lastAssembly;

	private static readonly System.Collections.Generic.HashSet<string> secureProtocolKeys;

	private static bool useSecureProtocol;

	/// <summary>
	/// The setter has a side effect: storing the folder immediately triggers loading and sending of
	/// any entries saved there by a previous run, so assign it after the list is usable.
	/// </summary>
	public static string qoenag
	{
		get
		{
			return dataFolder;
		}
		set
		{
			dataFolder = value;
			ookbib();
		}
	}

	/// <summary>
	/// Saves rather than uploads, because uploads run on thread-pool threads that may not finish
	/// before the process ends.
	/// </summary>
	private static void OnProcessExit(object sender, System.EventArgs args)
	{
		try
		{
			ookbic();
		}
		catch
		{
		}
	}

	/// <summary>
	/// The exception is recorded without sending, then the whole queue is persisted to disk in the
	/// same step.
	/// </summary>
	private static void OnUnhandledException(object sender, System.UnhandledExceptionEventArgs args)
	{
		try
		{
			ookbif((System.Exception)args.ExceptionObject);
			ookbic();
		}
		catch
		{
		}
	}

	/// <summary>
	/// With merge set, an entry matching an existing one on event, category and details only adds
	/// its count to that entry instead of growing the list; an exception during the scan is
	/// swallowed and the entry is appended.
	/// </summary>
	internal static void ookbhw(iodfsm entry, bool merge = false)
	{
		lock (mhglvq)
		{
			if (merge)
			{
				try
				{
					foreach (iodfsm current in mhglvq)
					{
						if (current.tjefta == entry.tjefta && current.tjeftb == entry.tjeftb && current.tjeftc == entry.tjeftc)
						{
							current.tjeftn += entry.tjeftn;
							return;
						}
					}
				}
				catch
				{
				}
			}
			mhglvq.Add(entry);
		}
	}

	/// <summary>
	/// Throttles an event per product and event name: a marker file named from a hash of both holds
	/// the last send, and nothing is recorded while its write time plus the interval is still in
	/// the future.
	/// </summary>
	public static void ookbhx(string product, string eventName, System.TimeSpan interval, bool send = true, System.Reflection.Assembly assembly = null)
	{
		try
		{
			if (assembly == null)
			{
				assembly = System.Reflection.Assembly.GetCallingAssembly();
			}
			if (qoenag == null)
			{
				iodfys.lblxvk(iodiio.agynar("", 63680), (System.ConsoleColor)iodiil.agynah(7));
				return;
			}
			if (!Directory.Exists(qoenag))
			{
				Directory.CreateDirectory(qoenag);
			}
			int hash = iodfsl.uyxkbi(product + iodiio.agynar("", 58108) + eventName);
			string hashText = hash.ToString(iodiio.agynar("", 60685));
			string markerPath = Path.Combine(qoenag, hashText + iodiio.agynar("", 61918));
			System.DateTime time = System.DateTime.UtcNow;
			string stamp = time.ToString(iodiio.agynar("", 63529));
			if (File.Exists(markerPath))
			{
				time = File.GetLastWriteTimeUtc(markerPath);
				if (time.Add(interval) >= System.DateTime.UtcNow)
				{
					return;
				}
			}
			// The file is re-read after writing, and the event is recorded only if its write time
			// is within a few seconds of now, so a write that silently failed to update the time
			// does not produce an entry.
			File.WriteAllText(markerPath, stamp);
			if (!File.Exists(markerPath))
			{
				return;
			}
			time = File.GetLastWriteTimeUtc(markerPath);
			if (time.Add(System.TimeSpan.FromSeconds(iodiil.agynak(9))) > System.DateTime.UtcNow)
			{
				ookbhy(product, eventName, send, assembly);
			}
		}
		catch (System.Exception ex)
		{
			iodfys.lblxvm(iodiio.agynar("", 60599), ex, (System.ConsoleColor)iodiil.agynah(8));
		}
	}

	/// <summary>
	/// Builds an entry and queues it, merging with an identical pending entry depending on a
	/// configured flag; sending immediately is optional.
	/// </summary>
	public static void ookbhy(string product, string eventName, bool send = true, System.Reflection.Assembly assembly = null)
	{
		try
		{
			if (assembly == null)
			{
				assembly = System.Reflection.Assembly.GetCallingAssembly();
			}
			ookbhw(ookbia(product, eventName, null, null, assembly, iodiil.agynah(0)), iodiil.agynah(1) != 0);
			if (send)
			{
				ookbid();
			}
		}
		catch (System.Exception ex)
		{
			iodfys.lblxvm(iodiio.agynar("", 59678), ex, (System.ConsoleColor)iodiil.agynah(8));
		}
	}

	/// <summary>
	/// Uses a counter file whose period is measured in days; within a period the call returns early
	/// and nothing is recorded.
	/// </summary>
	public static void ookbhz(string product, bool send = true, System.Reflection.Assembly assembly = null)
	{
		string eventName = iodiio.agynar("", 57513);
		if (assembly == null)
		{
			assembly = System.Reflection.Assembly.GetCallingAssembly();
		}
		if (qoenag == null)
		{
			iodfys.lblxvk(iodiio.agynar("", 59388), (System.ConsoleColor)iodiil.agynah(7));
			return;
		}
		if (!Directory.Exists(qoenag))
		{
			Directory.CreateDirectory(qoenag);
		}
		string prefix = iodiio.agynar("", 59072);
		int hash = iodfsl.uyxkbi(product + iodiio.agynar("", 59059) + eventName);
		string fileName = prefix + hash.ToString(iodiio.agynar("", 60498));
		int count = iodiil.agynah(0);
		string counterPath = Path.Combine(qoenag, fileName + iodiio.agynar("", 58921));
		System.TimeSpan period = System.TimeSpan.FromDays(iodiil.agynak(9));
		System.DateTime lastWrite;
		if (File.Exists(counterPath))
		{
			lastWrite = File.GetLastWriteTimeUtc(counterPath);
			if (lastWrite.Add(period) >= System.DateTime.UtcNow)
			{
				return;
			}
		}
		if (File.Exists(counterPath))
		{
			try
			{
				// An unreadable or non-numeric counter leaves the count at its starting value
				// instead of failing the call.
				count = int.Parse(File.ReadAllText(counterPath)) + iodiil.agynah(0);
			}
			catch
			{
			}
		}
		File.WriteAllText(counterPath, count.ToString());
		ookbhy(product, eventName, iodiil.agynah(1) != 0, assembly);
		if (File.Exists(counterPath))
		{
			lastWrite = File.GetLastWriteTimeUtc(counterPath);
			if (lastWrite.Add(System.TimeSpan.FromSeconds(iodiil.agynak(9))) > System.DateTime.UtcNow)
			{
				// Periods are counted from the file's creation time and rounded up, so an age of
				// 2.5 periods reports 3.
				System.TimeSpan age = System.DateTime.UtcNow - File.GetCreationTimeUtc(counterPath);
				int periods = (int)System.Math.Ceiling(age.TotalMilliseconds / period.TotalMilliseconds);
				ookbhy(product, string.Format(iodiio.agynar("", 62457), periods), iodiil.agynah(1) != 0, assembly);
				ookbhy(product, string.Format(iodiio.agynar("", 60945), count), iodiil.agynah(1) != 0, assembly);
			}
		}
		if (send)
		{
			ookbid();
		}
	}

	/// <summary>
	/// Remembers the product and assembly so later unhandled exceptions can be attributed to the
	/// last caller, then fills the entry with environment details taken from iodfsl.
	/// </summary>
	internal static iodfsm ookbia(string product, string eventName, string category, string details, System.Reflection.Assembly assembly, int count = 1)
	{
		lastProductName = product;
		lastAssembly = assembly;
		return new iodfsm
		{
			tjefsx = product,
			tjefsy = iodiio.agynar("", 61062),
			tjefsz = iodiio.agynar("", 59896) + product + iodiio.agynar("", 58839),
			tjefta = eventName,
			tjeftb = category,
			tjeftc = details,
			tjeftd = iodfsl.mffwrc,
			tjefte = iodfsl.mffwqy,
			tjeftf = iodfsl.mffwqx,
			tjeftg = iodfsl.mffwra,
			tjefth = iodfsl.uyxkbf(assembly),
			tjefti = iodfsl.mffwre,
			tjeftj = iodfsl.mffwqz,
			tjeftk = iodfsl.mffwrb,
			tjeftl = iodfsl.mffwrd,
			tjeftm = iodfsl.mffwqw,
			tjeftn = iodiil.agynah(0)
		};
	}

	public static void ookbib()
	{
		try
		{
			// The pending file is deleted only after its entries are in the list, so a failed read
			// leaves it in place for the next attempt.
			string pendingPath = Path.Combine(dataFolder, iodiio.agynar("", 58530));
			if (dataFolder == null)
			{
				return;
			}
			if (!File.Exists(pendingPath))
			{
				return;
			}
			System.Collections.Generic.List<iodfsm> pending = iodhpa.udeirs<System.Collections.Generic.List<iodfsm>>(File.ReadAllText(pendingPath));
			lock (mhglvq)
			{
				mhglvq.AddRange(pending);
			}
			File.Delete(pendingPath);
			ookbid();
		}
		catch
		{
		}
	}

	/// <summary>
	/// Writing the serialized list and clearing it happen under one lock, so entries added
	/// concurrently are either saved or remain queued.
	/// </summary>
	public static void ookbic()
	{
		if (mhglvq.Count == 0)
		{
			return;
		}
		if (qoenag == null)
		{
			return;
		}
		try
		{
			lock (mhglvq)
			{
				string content = iodhpa.udeirg(mhglvq);
				if (!Directory.Exists(qoenag))
				{
					Directory.CreateDirectory(qoenag);
				}
				File.WriteAllText(Path.Combine(qoenag, iodiio.agynar("", 63328)), content);
				mhglvq.Clear();
			}
		}
		catch
		{
		}
	}

	public static void ookbid()
	{
		if (mhglvq.Count == 0)
		{
			return;
		}
		lock (mhglvq)
		{
			// Each batch is copied into its own array before the range is removed, so the queued
			// work item does not see later changes to the list.
			while (mhglvq.Count > iodiil.agynah(3))
			{
				iodfsm[] batch = mhglvq.GetRange(iodiil.agynah(1), iodiil.agynah(3)).ToArray();
				System.Threading.ThreadPool.QueueUserWorkItem(state => SendBatch(batch));
				mhglvq.RemoveRange(iodiil.agynah(1), iodiil.agynah(3));
			}
			iodfsm[] rest = mhglvq.ToArray();
			System.Threading.ThreadPool.QueueUserWorkItem(state => SendBatch(rest));
			mhglvq.Clear();
		}
	}

	/// <summary>
	/// Uploads one batch and returns the response text or null.
	/// </summary>
	private static string SendBatch(iodfsm[] batch)
	{
		// Once the platform value is in the configured set, the second, protocol-adjusted upload
		// path is chosen before any plain attempt.
		if (!useSecureProtocol && secureProtocolKeys.Contains(iodfsl.mffwra))
		{
			useSecureProtocol = iodiil.agynah(0) != 0;
		}
		using (WebClient client = new WebClient())
		{
			string payload = iodhpa.udeirg(batch);
			NameValueCollection values = new NameValueCollection { { iodiio.agynar("", 60359), payload } };
			string response = null;
			if (!useSecureProtocol)
			{
				try
				{
					byte[] result = client.UploadValues(iodiio.agynar("", 58551), values);
					response = Encoding.Default.GetString(result);
					return response;
				}
				catch (WebException ex)
				{
					// Only a WebException whose message contains a specific text switches later
					// uploads to the second path; any other failure gives up on this batch.
					if (ex.Message.Contains(iodiio.agynar("", 59496)))
					{
						useSecureProtocol = iodiil.agynah(0) != 0;
					}
					else
					{
						return null;
					}
				}
				catch
				{
					return null;
				}
			}
			if (!useSecureProtocol)
			{
				return null;
			}
			// SecurityProtocol is process-wide, so the previous value is saved and restored in
			// finally to leave other connections' settings as they were.
			int previousProtocol = (int)ServicePointManager.SecurityProtocol;
			try
			{
				ServicePointManager.SecurityProtocol = (SecurityProtocolType)(iodiil.agynah(2658) | previousProtocol);
				byte[] result = client.UploadValues(iodiio.agynar("", 58551), values);
				response = Encoding.Default.GetString(result);
			}
			catch (System.Exception)
			{
				response = null;
			}
			finally
			{
				ServicePointManager.SecurityProtocol = (SecurityProtocolType)previousProtocol;
			}
			return response;
		}
	}

	public static void ookbif(System.Exception exception)
	{
		try
		{
			// Exceptions whose text lacks a specific marker are ignored, so only matching crashes
			// are reported, under the product and assembly from the most recent entry.
			if (!exception.ToString().Contains(iodiio.agynar("", 59280)))
			{
				return;
			}
			ookbig(lastProductName, exception, null, iodiil.agynah(0) != 0, iodiil.agynah(0), lastAssembly);
		}
		catch
		{
		}
	}

	public static void ookbig(string product, System.Exception exception, string message = null, bool send = true, int count = 1, System.Reflection.Assembly assembly = null)
	{
		try
		{
			if (assembly == null)
			{
				assembly = System.Reflection.Assembly.GetCallingAssembly();
			}
			string details = exception.ToString();
			if (!string.IsNullOrWhiteSpace(message))
			{
				// Three line breaks separate the caller's message from the exception text in the
				// stored details.
				details = message + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine + details;
			}
			ookbhw(ookbia(product, iodiio.agynar("", 62451) + exception.GetType().FullName, null, details, assembly, iodiil.agynah(0)), iodiil.agynah(0) != 0);
			if (send)
			{
				ookbid();
			}
		}
		catch (System.Exception ex)
		{
			iodfys.lblxvm(iodiio.agynar("", 60374), ex, (System.ConsoleColor)iodiil.agynah(8));
		}
	}

	/// <summary>
	/// Both finalization and disposal send whatever is queued, with errors swallowed so neither can
	/// throw.
	/// </summary>
	private sealed class FlushOnRelease : System.IDisposable
	{
		~FlushOnRelease()
		{
			try
			{
				ookbid();
			}
			catch
			{
			}
		}

		public void Dispose()
		{
			try
			{
				ookbid();
			}
			catch
			{
			}
		}
	}
}
