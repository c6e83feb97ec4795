using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace IronOcr.Extensions
{
	internal sealed class bpescd : bpesca
	{
		#region Fields

		private bpescm options;

		private bpesam osInfo;

		#endregion Fields

		#region Constructors

		public bpescd(bpeseh report, bpescm reportOptions) : base(report) => options = reportOptions;

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Internal function to GetEnvironment and store in the Report,
		/// </summary>
		private void bilcnd(bpeseh report)
		{
			if (!options.yxelxj)
			{
				return;
			}

			// Get Environment Details
			try
			{
				new bpesbz(report, options).wmjulc();
			}
			catch (Exception ex)
			{
				cchxkz(ex);
			}
		}

		/// <summary>
		/// Internal function to GetEnvironment UserName and store in the Report,
		/// </summary>
		private void bilcne(bpeseh report)
		{
			if (!options.yxelxk)
			{
				return;
			}

			// Get Environment Details
			try
			{
				report.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 57644), bpeusp.vskuhm(580)), Environment.UserName);
			}
			catch (Exception ex)
			{
				cchxkz(ex);
			}
		}

		/// <summary>
		/// Internal function to GetEnvironment OSInfo and store in the Report,
		/// </summary>
		private void bilcnf(bpeseh report)
		{
			if (!options.yxelxn)
			{
				return;
			}

			if (osInfo == null)
			{
				return;
			}

			// Get Environment Details
			try
			{
				report.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 62670), bpeusp.vskuhm(581)), (object)osInfo.tcfyns);
				report.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 58225), bpeusp.vskuhm(582)), (object)osInfo.tcfynu);
				report.ftkvvb(bpespg.pyapmn(bpeuss.vskuhw("", 58336), bpeusp.vskuhm(583)), osInfo.tcfynt);
			}
			catch (Exception ex)
			{
				cchxkz(ex);
			}
		}

		/// <summary>
		/// Internal function to GetEnvironment Variables and store in the Report,
		/// </summary>
		private void bilcng(bpeseh report)
		{
			if (!options.yxelxl)
			{
				return;
			}

			var ignoreList = options.yxelxm;
			// Get Environment Details
			try
			{
				var isDict = new bpeseh();
				var enumerator = Environment.GetEnvironmentVariables().GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						var entry = (System.Collections.DictionaryEntry)enumerator.Current;
						var variableName = (string)entry.Key;
						if (bpesem.vcgfml(ignoreList, variableName, StringComparison.OrdinalIgnoreCase))
						{
							isDict.ftkvux(variableName, entry.Value);
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						(enumerator as IDisposable).Dispose();
					}
				}

				report.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 61618), bpeusp.vskuhm(584)), isDict);
			}
			catch (Exception ex)
			{
				cchxkz(ex);
			}
		}

		/// <summary>
		/// Internal function to GetEnvironment AppDomains and store in the Report,
		/// </summary>
		private void bilcnh(bpeseh report)
		{
			if (!options.yxelxo)
			{
				return;
			}

			var summaryList = new List<bpesee>();
			var ignoreList = options.yxelxq;
			// Get Environment Details

			try
			{
				Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
				for (var index = 0; index < assemblies.Length; index++)
				{
					var assembly = assemblies[index];
					if (bpesem.vcgfml(ignoreList, assembly.FullName, StringComparison.OrdinalIgnoreCase))
					{
						summaryList.Add((bpesee)bpesem.vcgfnf(assembly));
					}
				}
			}
			catch (Exception ex)
			{
				cchxkz(ex);
			}

			report.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 61695), bpeusp.vskuhm(585)), summaryList);
		}

		/// <summary>
		/// Internal function to GetEnvironment Processes and store in the Report,
		/// </summary>
		private void bilcni(bpeseh report)
		{
			if (!options.yxelxr)
			{
				return;
			}

			var summaryList = new List<bpesee>();
			var ignoreList = options.yxelxs;
			// Get Environment Details

			try
			{
				Process[] processes = Process.GetProcesses();
				for (var index = 0; index < processes.Length; index++)
				{
					Process process = processes[index];
					try
					{
						if (bpesem.vcgfml(ignoreList, process.ProcessName, StringComparison.OrdinalIgnoreCase))
						{
							summaryList.Add((bpesee)bpesem.vcgfng(process, false));
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				cchxkz(ex);
			}

			report.ftkvuz(bpespg.pyapmn(bpeuss.vskuhw("", 59173), bpeusp.vskuhm(586)), summaryList);
		}

		#endregion Methods
	}
}
