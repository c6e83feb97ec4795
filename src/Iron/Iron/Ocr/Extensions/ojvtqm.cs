/*
 * Groups reported method calls into pending entries keyed by method name plus a summary of the
 * arguments, and periodically posts stored payloads to an HTTP endpoint. wxgsxj reduces each
 * call's arguments to presence flags or enum names, builds a string key with wxgsxk, and either
 * adds an ojvtrm entry or increments its usqhch count. sendTimer flushes those entries as one
 * ojvtqo batch, and scheduleTimer starts a single-flight drain that sends stored ojvtqo payloads
 * one by one. syncRoot guards pendingRequests across caller threads and timer threads. wxgsxh must
 * run first to start the timers. wxgsxi (or Dispose) stops them and flushes what remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Threading;

namespace Iron.Ocr.Extensions
{
	internal partial class ojvtqm : global::System.IDisposable
	{
		/// <summary>
		/// Changing the key also rewrites usqhcf on every pending entry under the lock, so entries
		/// already queued are sent with the new key. The field itself is assigned after the lock is
		/// released.
		/// </summary>
		public string eycgat
		{
			get
			{
				global::System.String result = this.clientKey;
				return result;
			}
			set
			{
				lock (this.syncRoot)
				{
					foreach (global::Iron.Ocr.Extensions.ojvtrm request in this.pendingRequests.Values)
					{
						request.usqhcf = value;
					}
				}
				this.clientKey = value;
			}
		}

		public global::Iron.Ocr.Extensions.ojvtgd eycgau
		{
			get
			{
				global::Iron.Ocr.Extensions.ojvtgd result = this.product;
				return result;
			}
			set
			{
				lock (this.syncRoot)
				{
					foreach (global::Iron.Ocr.Extensions.ojvtrm request in this.pendingRequests.Values)
					{
						global::Iron.Ocr.Extensions.ojvtrm endpointTarget = request;
						global::System.String endpoint = ((value != null) ? value.vjtrwi : null);
						if (endpoint == null)
						{
							endpoint = "";
						}
						endpointTarget.usqhce = endpoint;
						global::Iron.Ocr.Extensions.ojvtrm versionTarget = request;
						bool flag = value != null;
						global::System.String text;
						if (flag)
						{
							global::System.String fullName = value.vjtrwg.FullName;
							global::System.String name = ((fullName != null) ? fullName : "");
							global::System.Version version = new global::System.Reflection.AssemblyName(name).Version;
							global::System.String text2;
							if (version == null)
							{
								text2 = null;
							}
							else
							{
								text2 = version.ToString();
							}
							global::System.String text3 = text2;
							if (text3 == null)
							{
								text3 = "";
							}
							text = text3;
						}
						else
						{
							text = "";
						}
						versionTarget.acirvl = text;
					}
				}
				this.product = value;
			}
		}

		/// <summary>
		/// Applied as HttpClient.Timeout on each queued post in SendQueuedRequestAsync. The setter
		/// only logs and stores the value.
		/// </summary>
		public global::System.TimeSpan eycgav
		{
			get
			{
				return this.timeout;
			}
			set
			{
				global::EvtaLiaware.Logger.Log("Setting Timeout to: " + global::System.String.Format("{0} seconds", value.Seconds), global::System.ConsoleColor.DarkGray);
				this.timeout = value;
			}
		}

		/// <summary>
		/// Exposed in seconds but stored as whole milliseconds. The cast truncates, so 1.5 gives
		/// 1500 and 0.0004 gives 0. A running send timer is rescheduled at once with the new due
		/// time and period. Before wxgsxh, the value is only stored for StartSendTimer to pick up.
		/// </summary>
		public global::System.Decimal eycgaw
		{
			get
			{
				return (global::System.Decimal)this.sendIntervalMs / 1000m;
			}
			set
			{
				global::EvtaLiaware.Logger.Log("Setting SendIntervalMs to : " + global::System.String.Format("{0}", value), global::System.ConsoleColor.DarkGray);
				this.sendIntervalMs = (global::System.Int32)(value * 1000);
				global::System.Boolean flag = this.sendTimer != null;
				if (flag)
				{
					this.sendTimer.Change(this.sendIntervalMs, this.sendIntervalMs);
				}
			}
		}

		/// <summary>
		/// Same seconds-to-milliseconds conversion as eycgaw, but it drives scheduleTimer, which
		/// starts queued drains rather than batch sends.
		/// </summary>
		public global::System.Decimal eycgax
		{
			get
			{
				return (global::System.Decimal)this.scheduleIntervalMs / 1000m;
			}
			set
			{
				global::EvtaLiaware.Logger.Log("Setting ScheduleSec to : " + global::System.String.Format("{0}", value), global::System.ConsoleColor.DarkGray);
				this.scheduleIntervalMs = (global::System.Int32)(value * 1000);
				global::System.Boolean flag = this.scheduleTimer != null;
				if (flag)
				{
					this.scheduleTimer.Change(this.scheduleIntervalMs, this.scheduleIntervalMs);
				}
			}
		}

		/// <summary>
		/// Write-only. After validation, the names are merged into the static methodsToSkip, which
		/// every instance shares. Because a HashSet is used, duplicates collapse and the resulting
		/// array order is not the input order.
		/// </summary>
		public global::System.String eycgay
		{
			set
			{
				global::System.Boolean flag = global::System.String.IsNullOrWhiteSpace(value);
				if (flag)
				{
					throw new global::System.ArgumentException("ScheduleMethodsToSkip cannot be null or whitespace.");
				}
				flag = global::System.Linq.Enumerable.Any<global::System.Char>(value, c => !global::System.Char.IsLetterOrDigit(c) && c != ',' && !global::System.Char.IsWhiteSpace(c));
				if (flag)
				{
					throw new global::System.ArgumentException("ScheduleMethodsToSkip can only contain letters, digits, commas, and whitespace.");
				}
				// RemoveEmptyEntries drops "A,,B" gaps before trimming. A whitespace-only entry
				// such as the middle one in "A, ,B" survives the split and is then trimmed to "",
				// so "" is added to the set.
				global::System.Collections.Generic.IEnumerable<global::System.String> names = global::System.Linq.Enumerable.Select<global::System.String, global::System.String>(value.Split(new global::System.Char[] { ',' }, global::System.StringSplitOptions.RemoveEmptyEntries), s => s.Trim());
				global::System.Collections.Generic.IEnumerable<global::System.String> trimmedNames = names;
				global::System.String[] array = global::Iron.Ocr.Extensions.ojvtqm.methodsToSkip;
				if (array == null)
				{
					array = global::System.Array.Empty<global::System.String>();
				}
				global::System.Collections.Generic.HashSet<global::System.String> hashSet = new global::System.Collections.Generic.HashSet<global::System.String>(array);
				global::System.Collections.Generic.IEnumerator<global::System.String> enumerator = trimmedNames.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						global::System.String item = enumerator.Current;
						hashSet.Add(item);
					}
				}
				finally
				{
					bool flag2 = !global::System.Object.ReferenceEquals(enumerator, null);
					if (flag2)
					{
						enumerator.Dispose();
					}
				}
				global::Iron.Ocr.Extensions.ojvtqm.methodsToSkip = global::System.Linq.Enumerable.ToArray<global::System.String>(hashSet);
			}
		}

		/// <summary>
		/// Sets the key and product through their setters, so any pending entries are updated too.
		/// It then logs the configuration and starts one drain immediately, before either timer's
		/// first tick. Calling it again does not create extra timers, because both Start methods
		/// only act when their timer is null.
		/// </summary>
		public void wxgsxh(global::System.String key, global::Iron.Ocr.Extensions.ojvtgd productInfo)
		{
			this.eycgat = key;
			this.eycgau = productInfo;
			global::EvtaLiaware.Logger.Log(global::System.String.Concat(new global::System.String[]
			{
				"RequestScheduler initialized with endpoint: ",
				(productInfo != null) ? productInfo.vjtrwi : null,
				"\nSendIntervalMs: ",
				global::System.String.Format("{0}", this.eycgaw),
				global::System.String.Format("\nScheduleSec: {0}\nTimeout: ", this.eycgax),
				global::System.String.Format("{0} seconds", this.eycgav.Seconds),
				"."
			}), global::System.ConsoleColor.DarkGray);
			this.StartQueuedDrain();
			this.StartSendTimer();
			this.StartScheduleTimer();
		}

		/// <summary>
		/// The schedule timer is disposed first; with it null, wxgsxj stops recording new calls.
		/// The send timer goes next, and the last SendBatchedRequests call flushes whatever is
		/// still pending. A timer callback that is already running can still finish after this.
		/// </summary>
		public void wxgsxi()
		{
			bool flag = this.scheduleTimer != null;
			if (flag)
			{
				this.scheduleTimer.Dispose();
				this.scheduleTimer = null;
			}
			flag = this.sendTimer != null;
			if (flag)
			{
				this.sendTimer.Dispose();
				this.sendTimer = null;
			}
			this.SendBatchedRequests();
		}

		/// <summary>
		/// Returns without recording anything while scheduleTimer is null, that is, before wxgsxh
		/// or after wxgsxi. The key is built outside the lock. Only the lookup-and-update runs
		/// inside it, so two threads reporting the same call end up as one entry with an increased
		/// count.
		/// </summary>
		public void wxgsxj(global::System.Reflection.MethodBase method, params global::System.Object[] arguments)
		{
			bool flag = this.scheduleTimer == null;
			if (flag)
			{
				return;
			}
			global::System.String methodName = global::Iron.Ocr.Extensions.ojvtqm.GetMethodName(method);
			global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object> parameters = this.wxgsxp(method, arguments);
			global::System.String text = this.wxgsxk(methodName, parameters);
			object obj = this.syncRoot;
			bool flag2 = false;
			try
			{
				global::System.Threading.Monitor.Enter(obj, ref flag2);
				global::Iron.Ocr.Extensions.ojvtrm existing;
				if (this.pendingRequests.TryGetValue(text, out existing))
				{
					global::Iron.Ocr.Extensions.ojvtrm counted = existing;
					int usqhch = counted.usqhch;
					counted.usqhch = usqhch + 1;
				}
				else
				{
					this.pendingRequests.Add(text, new global::Iron.Ocr.Extensions.ojvtrm(this.eycgat, methodName, this.eycgau, parameters));
				}
			}
			finally
			{
				bool flag3 = flag2;
				if (flag3)
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
		}

		/// <summary>
		/// With no parameters, the key is just the method name. Otherwise parameter pairs are
		/// appended in dictionary order. For example, "N.T.M" with {a=true, b="Red"} gives "N.T.M,
		/// a = True, b = Red". Identical summaries share a key even when the raw arguments
		/// differed.
		/// </summary>
		public global::System.String wxgsxk(global::System.String methodName, global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object> parameters)
		{
			bool flag = parameters == null || parameters.Count == 0;
			global::System.String result;
			if (flag)
			{
				result = methodName;
			}
			else
			{
				global::System.String str = string.Join(", ", from kvp in parameters
				select string.Format("{0} = {1}", kvp.Key, global::Iron.Ocr.Extensions.ojvtqm.wxgsxs(kvp.Value)));
				result = methodName + ", " + str;
			}
			return result;
		}

		/// <summary>
		/// Rebuilds the key exactly as wxgsxj does. It returns 0 when nothing is pending under that
		/// key, including right after a batch send has cleared the dictionary.
		/// </summary>
		public global::System.Int32 wxgsxl(global::System.String methodName, global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object> parameters = null)
		{
			string key = this.wxgsxk(methodName, parameters);
			object obj = this.syncRoot;
			bool flag = false;
			global::System.Int32 result;
			try
			{
				global::System.Threading.Monitor.Enter(obj, ref flag);
				global::Iron.Ocr.Extensions.ojvtrm existing;
				result = (this.pendingRequests.TryGetValue(key, out existing) ? existing.usqhch : 0);
			}
			finally
			{
				bool flag2 = flag;
				if (flag2)
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
			return result;
		}

		public void Dispose()
		{
			this.wxgsxi();
		}

		/// <summary>
		/// Created only once. The first tick fires after one full scheduleIntervalMs, then repeats
		/// at that period.
		/// </summary>
		private void StartScheduleTimer()
		{
			bool flag = this.scheduleTimer == null;
			if (flag)
			{
				this.scheduleTimer = new global::System.Threading.Timer(new global::System.Threading.TimerCallback(this.OnScheduleTimer), null, this.scheduleIntervalMs, this.scheduleIntervalMs);
			}
		}

		private void StartSendTimer()
		{
			bool flag = this.sendTimer == null;
			if (flag)
			{
				this.sendTimer = new global::System.Threading.Timer(new global::System.Threading.TimerCallback(this.OnSendTimer), null, this.sendIntervalMs, this.sendIntervalMs);
			}
		}

		private static global::System.String GetMethodName(global::System.Reflection.MethodBase method)
		{
			return method.DeclaringType.FullName + "." + method.Name;
		}

		/// <summary>
		/// Pairs parameters with arguments by position. A missing or null argument leaves that
		/// parameter out of the result entirely. When wxgsxq accepts the declared parameter type,
		/// its properties are flattened into the same dictionary under their JSON names. Otherwise
		/// the argument is reduced by wxgsxs under the parameter name.
		/// </summary>
		public global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object> wxgsxp(global::System.Reflection.MethodBase method, params global::System.Object[] arguments)
		{
			global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object> dictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object>();
			global::System.Reflection.ParameterInfo[] parameters = method.GetParameters();
			for (global::System.Int32 i = 0; i < parameters.Length; i++)
			{
				global::System.Reflection.ParameterInfo parameterInfo = parameters[i];
				bool flag = arguments != null;
				bool flag2 = flag && i < arguments.Length;
				global::System.Object obj;
				if (flag2)
				{
					obj = arguments[i];
				}
				else
				{
					obj = null;
				}
				global::System.Object argument = obj;
				bool flag3 = argument != null;
				if (flag3)
				{
					global::System.String name = parameterInfo.Name;
					global::System.Type parameterType = parameterInfo.ParameterType;
					bool flag4 = wxgsxq(parameterType);
					if (flag4)
					{
						global::Iron.Ocr.Extensions.ojvtqm.AddObjectProperties(parameterType, argument, dictionary, name);
					}
					else
					{
						// Keys share one namespace, so a flattened property name can overwrite a
						// parameter entry, or the reverse. Which one wins depends on parameter
						// order.
						dictionary[name] = global::Iron.Ocr.Extensions.ojvtqm.wxgsxs(argument);
					}
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Copies the flattened properties into target, overwriting any existing entry with the
		/// same key.
		/// </summary>
		private static void AddObjectProperties(global::System.Type type, global::System.Object value, global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object> target, global::System.String parameterName)
		{
			global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object> dictionary = global::Iron.Ocr.Extensions.ojvtqm.wxgsxt(type, value, parameterName);
			using (global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object>.Enumerator enumerator = dictionary.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::System.Collections.Generic.KeyValuePair<global::System.String, global::System.Object> keyValuePair = enumerator.Current;
					target[keyValuePair.Key] = keyValuePair.Value;
				}
			}
		}

		/// <summary>
		/// Reduces a value to a flag or a name rather than keeping its content. null gives false, a
		/// bool stays as it is, and an enum gives its name. An array or dictionary gives whether it
		/// is non-empty, any other IEnumerable gives whether it has a first element, and anything
		/// else gives true. A string is IEnumerable, so "" gives false and "x" gives true. Array
		/// and dictionary are tested before the general IEnumerable case.
		/// </summary>
		public static global::System.Object wxgsxs(global::System.Object value)
		{
			bool flag = value == null;
			global::System.Object result;
			if (flag)
			{
				result = false;
			}
			else
			{
				bool flag2 = value is global::System.Boolean;
				if (flag2)
				{
					result = value;
				}
				else
				{
					global::System.Enum @enum = value as global::System.Enum;
					if (@enum != null)
					{
						result = @enum.ToString();
					}
					else
					{
						global::System.Array array = value as global::System.Array;
						if (array != null)
						{
							result = array.Length > 0;
						}
						else
						{
							global::System.Collections.IDictionary dictionary = value as global::System.Collections.IDictionary;
							if (dictionary != null)
							{
								result = dictionary.Count > 0;
							}
							else
							{
								global::System.Collections.IEnumerable enumerable = value as global::System.Collections.IEnumerable;
								if (enumerable != null)
								{
									result = enumerable.GetEnumerator().MoveNext();
								}
								else
								{
									result = true;
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// A null value yields an empty dictionary. Otherwise every public property that no ignore
		/// attribute excludes is added under its JSON name with its value reduced by wxgsxs. Any
		/// exception, such as a throwing getter or an indexed property read without an index,
		/// discards the partial result. It is replaced with a single entry, parameterName or else
		/// type.Name, set to true.
		/// </summary>
		public static global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object> wxgsxt(global::System.Type type, global::System.Object value, global::System.String parameterName = null)
		{
			global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object> dictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object>();
			bool flag = value != null;
			if (flag)
			{
				try
				{
					foreach (global::System.Reflection.PropertyInfo propertyInfo in type.GetProperties())
					{
						bool flag2 = global::Iron.Ocr.Extensions.ojvtqm.IsSerialized(propertyInfo);
						if (flag2)
						{
							string text = global::Iron.Ocr.Extensions.ojvtqm.GetPropertyName(propertyInfo);
							object propertyValue = global::Iron.Ocr.Extensions.ojvtqm.GetPropertyValue(propertyInfo, value);
							dictionary[text] = propertyValue;
						}
					}
				}
				catch (global::System.Exception ex)
				{
					global::EvtaLiaware.Logger.Log("Could not capture the public props of object type: " + type.FullName + " - " + ex.Message + ". Instead capturing the entire object as a param.", global::System.ConsoleColor.DarkGray);
					string text2 = parameterName;
					if (parameterName == null)
					{
						text2 = type.Name;
					}
					string key = text2;
					dictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object>
					{
						{
							key,
							true
						}
					};
				}
			}
			return dictionary;
		}

		/// <summary>
		/// A property is left out if either the System.Text.Json or the Newtonsoft ignore attribute
		/// is present.
		/// </summary>
		private static bool IsSerialized(global::System.Reflection.PropertyInfo property)
		{
			return property.GetCustomAttribute<global::System.Text.Json.Serialization.JsonIgnoreAttribute>() == null && property.GetCustomAttribute<global::Newtonsoft.Json.JsonIgnoreAttribute>() == null;
		}

		/// <summary>
		/// Precedence is the System.Text.Json name, then Newtonsoft's PropertyName, then the CLR
		/// name. A bare Newtonsoft [JsonProperty] has a null PropertyName and so falls through to
		/// the CLR name.
		/// </summary>
		private static string GetPropertyName(global::System.Reflection.PropertyInfo property)
		{
			JsonPropertyNameAttribute customAttribute = property.GetCustomAttribute<JsonPropertyNameAttribute>();
			JsonPropertyAttribute customAttribute2 = property.GetCustomAttribute<JsonPropertyAttribute>();
			string result = (customAttribute != null) ? customAttribute.Name : null;
			if (result == null)
			{
				result = (customAttribute2 != null) ? customAttribute2.PropertyName : null;
				if (result == null)
				{
					result = property.Name;
				}
			}
			return result;
		}

		/// <summary>
		/// wxgsxt already skips null instances, so the false branch is not reached from there.
		/// </summary>
		private static object GetPropertyValue(global::System.Reflection.PropertyInfo property, object instance)
		{
			bool flag = instance == null;
			object result;
			if (flag)
			{
				result = false;
			}
			else
			{
				result = global::Iron.Ocr.Extensions.ojvtqm.wxgsxs(property.GetValue(instance));
			}
			return result;
		}

		/// <summary>
		/// Runs on a thread-pool thread. If a send outlasts the interval, ticks can overlap, which
		/// SendBatchedRequests tolerates by snapshotting under the lock.
		/// </summary>
		private void OnSendTimer(global::System.Object state)
		{
			global::EvtaLiaware.Logger.Log("Periodic timer hit! Sending batched requests...", global::System.ConsoleColor.DarkGray);
			this.SendBatchedRequests();
		}

		private void OnScheduleTimer(global::System.Object state)
		{
			this.StartQueuedDrain();
		}

		/// <summary>
		/// CompareExchange lets only one drain run at a time; ticks that arrive during a drain
		/// return immediately. The continuation resets the flag whether the task completes or
		/// faults, so a failed drain does not block later ones.
		/// </summary>
		private void StartQueuedDrain()
		{
			if (global::System.Threading.Interlocked.CompareExchange(ref this.queuedDrainActive, 1, 0) != 0)
			{
				return;
			}
			this.SendQueuedRequestsAsync().ContinueWith(t => global::System.Threading.Interlocked.Exchange(ref this.queuedDrainActive, 0));
		}

		private void SendBatchedRequests()
		{
			global::EvtaLiaware.Logger.Log("Attempting to send all batched periodic requests...", global::System.ConsoleColor.DarkGray);
			// This check reads Count without the lock and only skips the logging and batch work
			// when the dictionary looks empty.
			bool flag = this.pendingRequests.Count == 0;
			if (!flag)
			{
				try
				{
					global::Iron.Ocr.Extensions.ojvtqo batch;
					object obj = this.syncRoot;
					bool flag2 = false;
					try
					{
						global::System.Threading.Monitor.Enter(obj, ref flag2);
						// Entries with a count of 0 or below are dropped from the batch. The
						// dictionary is cleared while the lock is still held, so calls recorded
						// afterwards start fresh entries.
						batch = new global::Iron.Ocr.Extensions.ojvtqo(this.eycgat, (this.product != null) ? this.product.vjtrwi : null, global::System.Linq.Enumerable.ToList<global::Iron.Ocr.Extensions.ojvtrm>(from r in this.pendingRequests.Values
						where r.usqhch > 0
						select r));
						this.pendingRequests.Clear();
					}
					finally
					{
						bool flag3 = flag2;
						if (flag3)
						{
							global::System.Threading.Monitor.Exit(obj);
						}
					}
					// Sending happens outside the lock, so wxgsxj is not blocked by network work.
					// If htktxz throws, the error is logged and swallowed, and the cleared entries
					// are not put back.
					batch.htktxz();
					global::EvtaLiaware.Logger.Log("Successfully sent " + batch.qooyyo + ".", global::System.ConsoleColor.DarkGray);
				}
				catch (global::System.Exception ex)
				{
					global::EvtaLiaware.Logger.Log("Error when sending batched requests. " + ex.Message + ".", global::System.ConsoleColor.DarkGray);
				}
			}
		}

		/// <summary>
		/// Takes the stored payload list from ojvtrq and sends payloads that have a non-null uddpun
		/// one after another, awaiting each. htktyg is called only for payloads whose send returned
		/// true; failed ones are not passed to it.
		/// </summary>
		private async global::System.Threading.Tasks.Task SendQueuedRequestsAsync()
		{
			global::EvtaLiaware.Logger.Log("Attempting to send a batched periodic request...", global::System.ConsoleColor.DarkGray);
			global::System.Collections.Generic.List<global::Iron.Ocr.Extensions.ojvtqo> list = global::Iron.Ocr.Extensions.ojvtrq<global::Iron.Ocr.Extensions.ojvtqo>.htktxw();
			bool flag = list.Count == 0;
			if (!flag)
			{
				using (global::System.Collections.Generic.IEnumerator<global::Iron.Ocr.Extensions.ojvtqo> enumerator = (from r in list
				where r.uddpun != null
				select r).GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						global::Iron.Ocr.Extensions.ojvtqo payload = enumerator.Current;
						bool success = await this.SendQueuedRequestAsync(payload).ConfigureAwait(false);
						bool flag2 = success;
						if (flag2)
						{
							payload.htktyg();
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes uddpun, posts it with a fresh HttpClient using eycgav as the timeout, and
		/// returns true only for a success status code. A null uddpun counts as success, so the
		/// caller still calls htktyg. Any exception, including a timeout, is logged and turns into
		/// false.
		/// </summary>
		private async global::System.Threading.Tasks.Task<bool> SendQueuedRequestAsync(global::Iron.Ocr.Extensions.ojvtqo payload)
		{
			global::EvtaLiaware.Logger.Log("Sending queued request with " + payload.qooyyo + " events in the request body...", global::System.ConsoleColor.DarkGray);
			bool flag = payload.uddpun == null;
			bool result;
			if (flag)
			{
				global::EvtaLiaware.Logger.Log("No data to send in periodic batch request. Ignoring...", global::System.ConsoleColor.DarkGray);
				result = true;
			}
			else
			{
				try
				{
					string text = global::Iron.Ocr.Extensions.ojvtrl<global::Iron.Ocr.Extensions.ojvtrm>.mlbmbw(payload.uddpun, false);
					using (global::System.Net.Http.HttpClient httpClient = new global::System.Net.Http.HttpClient())
					{
						httpClient.Timeout = this.eycgav;
						global::System.Net.Http.HttpContent content = new global::System.Net.Http.StringContent(text, global::System.Text.Encoding.UTF8, "application/json");
						// When the environment variable is set, its value is used as the target
						// URI, even if it is empty. Otherwise DefaultEndpoint is used.
						string value = global::System.Environment.GetEnvironmentVariable(global::Iron.Ocr.Extensions.ojvtqm.ApiHookVariable);
						bool flag2 = value == null;
						if (flag2)
						{
							value = global::Iron.Ocr.Extensions.ojvtqm.DefaultEndpoint;
						}
						string requestUri = value;
						global::System.Net.Http.HttpResponseMessage httpResponseMessage = await httpClient.PostAsync(requestUri, content).ConfigureAwait(false);
						global::System.Net.Http.HttpResponseMessage responseMessage = httpResponseMessage;
						bool isSuccessStatusCode = responseMessage.IsSuccessStatusCode;
						bool flag3 = !isSuccessStatusCode;
						if (flag3)
						{
							global::EvtaLiaware.Logger.Log("Failed to send queued request, status code: " + global::System.String.Format("{0}", responseMessage.StatusCode), global::System.ConsoleColor.DarkGray);
							return false;
						}
						global::EvtaLiaware.Logger.Log("Successfully sent batched request.", global::System.ConsoleColor.DarkGray);
						return true;
					}
				}
				catch (global::System.Exception ex)
				{
					string request = global::Iron.Ocr.Extensions.ojvtrb.hjwpyf(ex.Message, new global::System.Collections.Generic.Dictionary<string, string>
					{
						{
							global::Iron.Ocr.Extensions.ojvtqm.DefaultEndpoint,
							"BatchRequest"
						}
					});
					global::EvtaLiaware.Logger.Log("Threw exception when sending request for batch requests! " + request + "\nError: ", global::System.ConsoleColor.DarkGray);
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Name of the environment variable that overrides the post target.
		/// </summary>
		private static readonly string ApiHookVariable = "IRONOCR_API_CALL_HOOK";

		private static readonly string DefaultEndpoint = "https://telemetry.example/api/events";

		private readonly object syncRoot = new object();

		/// <summary>
		/// Keyed by the wxgsxk string. It is read and written under syncRoot, except for the
		/// unlocked Count check in SendBatchedRequests.
		/// </summary>
		private readonly global::System.Collections.Generic.Dictionary<global::System.String, global::Iron.Ocr.Extensions.ojvtrm> pendingRequests = new global::System.Collections.Generic.Dictionary<global::System.String, global::Iron.Ocr.Extensions.ojvtrm>();

		private global::System.Threading.Timer scheduleTimer;

		/// <summary>
		/// 0 means no drain is running and 1 means one is in progress. It is only changed through
		/// Interlocked calls.
		/// </summary>
		private global::System.Int32 queuedDrainActive;

		private global::System.Threading.Timer sendTimer;

		/// <summary>
		/// Milliseconds between schedule ticks; eycgax converts seconds into this field.
		/// </summary>
		private global::System.Int32 scheduleIntervalMs = 1100;

		/// <summary>
		/// Milliseconds between batch sends; eycgaw converts seconds into this field.
		/// </summary>
		private global::System.Int32 sendIntervalMs = 1101;

		private global::System.String clientKey;

		private global::Iron.Ocr.Extensions.ojvtgd product;

		/// <summary>
		/// Default HTTP timeout for queued posts, replaceable through eycgav.
		/// </summary>
		private global::System.TimeSpan timeout = global::System.TimeSpan.FromSeconds(31.0);

		/// <summary>
		/// Static and shared by every instance. The eycgay setter merges new names into it and
		/// replaces the array.
		/// </summary>
		private static global::System.String[] methodsToSkip = new global::System.String[] { "MethodToSkip" };
	}
}
